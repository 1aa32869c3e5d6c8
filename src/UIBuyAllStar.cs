/*
 * Purchase panel for an all-role bundle. onClickBuy records the Count of every role item, starting
 * at id 100 with one per role, then starts the payment. OnBuyResult compares the new counts with
 * the recorded ones and lists each role whose count rose in a congratulation tip. init moves the
 * panel to z -1000 and clears the callback, so m_callback is null right after Show.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class UIBuyAllStar : MonoBehaviour {

    const string c_name = "UIBuyAllStar";
    public static UIBuyAllStar instance;

    CallBack_Void_B m_callback;
 


    List<int> m_allStarCount = new List<int>();

    public void Awake()
    {
        instance = this;
    }

    public static void Show()
    {
        GameHelper.ShowPanelPoor(UIManager.instance, c_name,0);
        instance.init();
    }


    void init()
    {
        transform.localPosition = new Vector3(0, 0, -1000);
        m_callback = null;
    }


    public void OnClose()
    {
        if (m_callback != null) m_callback(false);
        OnClose1();
    }

    public void OnClose1()
    {
        GameHelper.HidePanelPoor(UIManager.instance, c_name,false);
    }

    public void onClickBuy()
    {
        LogSender.SaveIntentPayInfo(PayReason.MachineAbility, -103, 1, -1, PayPos.BuyMachine);
        m_allStarCount.Clear();
        // Role ids are read as contiguous from 100. With 5 roles it reads ids 100 to 104 and
        // stores them at indexes 0 to 4.
        for (int i = 100; i < 100 + RoleManager.instance.getRoleCount(); i++)
        {
            Item item = ItemManager.instance.GetItem(i);
            m_allStarCount.Add(item.Count);
        }
        PaymentManager.instance.StartPayByTag(-1, "AllStartGift", 1, OnBuyResult);
    }


  

    void OnBuyResult(bool result, int param1, int param2)
    {
        // A failed payment leaves the panel open and the callback untouched.
        if (result)
        {
            string message = "恭喜你";
            for (int i = 100; i < 100 + RoleManager.instance.getRoleCount(); i++)
            {
                Item item = ItemManager.instance.GetItem(i);
                // i - 100 maps the id back to its recorded index. The role count must be the same
                // as at purchase time.
                if (item.Count > m_allStarCount[i - 100])
                {
                    message = message + "解锁" + item.name + "\n";
                }
            }
            UIManager.instance.showAlertTip(message);

            if (m_callback != null)
            {
                m_callback(true);
                // Clearing the callback keeps it from firing again on a later close.
                m_callback = null;
            }
            OnClose1();
        }
    }
}
