// Stands in for the downloadable role models: whether a role's model is present is its row's hasModel.
public class GameModelHelper
{
    public static GameModelHelper getGameModelHelperByItemIDStart(ItemIDCustom start)
    {
        return new GameModelHelper();
    }

    public bool HasModel(int itemId)
    {
        RoleAttr role = RoleManager.instance.getRoleAttr(itemId);
        return role != null && role.hasModel;
    }
}
