/*
 * Shows and hides UI panels by toggling their active state; the static self reference is set only
 * once Start has run.
 */
using UnityEngine;

public class MenuUIManager : MonoBehaviour
{
    public static MenuUIManager self;
    public GameObject MenuUI;
    public GameObject SelectRoleUI;
    public GameObject UpgradeUI;
    public GameObject UpgradeMaxUI;
    public GameObject ExitUI;
    // Use this for initialization
    void Start()
    {
        self = this;
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void ShowPanel(GameObject obj)
    {
        obj.SetActive(true);
    }
    public void HidePanel(GameObject obj)
    {
        obj.SetActive(false);
    }

    void ShowUpgradeMaxUI()
    {
        ShowPanel(UpgradeMaxUI);
        // SendMessage calls a method named Flush on the panel's components after activation and
        // logs an error if none has one.
        UpgradeMaxUI.SendMessage("Flush");
    }
    void CloseUpgradeMaxUI()
    {
        HidePanel(UpgradeMaxUI);
    }
}
