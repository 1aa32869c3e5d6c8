using UnityEngine;
using UnityEngine.UI;

public class ButtonPayConfig : MonoBehaviour
{
    public Text m_labelText;
    public Text m_labelPrice;

    int? m_payConfigId;
    CallBack_B_V m_isActive;
    string m_text;
    string m_textMax;

    public void init(int? payConfigId, CallBack_B_V isActive, string text, string textMax = null, TypeButtonPay type = TypeButtonPay.Coin, int count = 1)
    {
        m_payConfigId = payConfigId;
        m_isActive = isActive;
        m_text = text;
        m_textMax = textMax;
        Refresh();
    }

    void Update()
    {
        if (m_isActive != null)
            Refresh();
    }

    void Refresh()
    {
        bool active = m_isActive();
        m_labelText.text = active ? m_text : m_textMax;
        m_labelPrice.gameObject.SetActive(active);
        if (active)
            m_labelPrice.text = m_payConfigId == null ? "" : getPrice(PayConfigManager.getPayConfig(m_payConfigId.Value));
    }

    static string getPrice(PayConfigItem pay)
    {
        if (pay.priceInCoin > 0)
            return pay.priceInCoin.ToString();
        if (pay.priceInDiamond > 0)
            return pay.priceInDiamond.ToString();
        return "¥" + pay.priceInMoney;
    }
}
