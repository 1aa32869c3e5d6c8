/// <summary>
/// Four positions handed to PackagePushManage.Show, which logs each by its name.
/// </summary>
public enum TypePos
{
    选人到小白,
    选人到武器,
    选人到背包,
    选人到伙伴,
}
