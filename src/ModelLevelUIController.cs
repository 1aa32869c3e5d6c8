/// <summary>
/// Exposes ModelLevelManager.instance to callers through the IModelLevelImpl interface.
/// </summary>
public class ModelLevelUIController
{
    public static IModelLevelImpl ModelLevelImpl
    {
        get { return ModelLevelManager.instance; }
    }
}
