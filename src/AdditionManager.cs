/*
 * Looks up addition rows by id in GameData's shared additions list, and each lookup also splits
 * the row's description on '_' into descList, writing into that shared row itself.
 */
using System.Collections.Generic;

public class AdditionManager
{
    static AdditionManager s_instance;
    public static AdditionManager instance
    {
        get
        {
            if (s_instance == null)
                s_instance = new AdditionManager();
            return s_instance;
        }
    }

    List<AdditionItem> m_list = GameData.Load().additions;

    public AdditionItem GetAddition(int id)
    {
        AdditionItem addition = m_list.Find(a => a.id == id);
        addition.descList = addition.description.Split('_');
        return addition;
    }
}
