// Stand-in for the 3D model display: keeps and logs what it would show and play.
using UnityEngine;

public class UIModelShow : MonoBehaviour
{
    public const string c_name = "UIModelShow";
    public static UIModelShow instance;

    /// <summary>
    /// Both are set by init; m_pet may be null, and the log then names the role alone.
    /// </summary>
    public Item m_role;
    public Item m_pet;
    /// <summary>
    /// Name of the latest effect or animation request, so a caller can check what was played last.
    /// </summary>
    public string m_lastPlayed;

    void Awake()
    {
        instance = this;
    }

    public static void Show()
    {
        GameHelper.ShowPanelPoor(UIManager.instance, c_name, 0);
    }

    public static void Hide()
    {
        GameHelper.HidePanelPoor(UIManager.instance, c_name, false);
    }

    /// <summary>
    /// role must not be null, because its name is read for the log; pet is optional.
    /// </summary>
    public void init(Item role, Item pet)
    {
        m_role = role;
        m_pet = pet;
        HowinLog.Log("UIModelShow: model " + role.name + (pet != null ? " with pet " + pet.name : ""));
    }

    public void PlayRoleUpgradeEffect()
    {
        Play("RoleUpgradeEffect");
    }

    public void playUpgradeAnimation()
    {
        Play("upgradeAnimation");
    }

    void Play(string name)
    {
        m_lastPlayed = name;
        HowinLog.Log("UIModelShow: play " + name);
    }
}
