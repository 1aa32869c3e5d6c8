/*
 * Fills a pay button: isActive picks between text and textMax for the label, and the price label
 * is shown and filled only while active, empty when payConfigId is null.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonPayConfig : MonoBehaviour
{
    public Text m_labelText;
    public Text m_labelPrice;

    public void init(int? payConfigId, CallBack_B_V isActive, string text, string textMax = null, TypeButtonPay type = TypeButtonPay.Coin, int count = 1)
    {
        bool active = isActive();
        m_labelText.text = active ? text : textMax;
        m_labelPrice.gameObject.SetActive(active);
        if (active)
            m_labelPrice.text = payConfigId == null ? "" : getPrice(PayConfigManager.getPayConfig(payConfigId.Value));
    }

    /// <summary>
    /// Coins come before diamonds, and money is the fallback; e.g. priceInCoin 0 and priceInDiamond
    /// 30 gives "30", and both at 0 with priceInMoney 6 gives "¥6".
    /// </summary>
    static string getPrice(PayConfigItem pay)
    {
        if (pay.priceInCoin > 0)
            return pay.priceInCoin.ToString();
        if (pay.priceInDiamond > 0)
            return pay.priceInDiamond.ToString();
        return "¥" + pay.priceInMoney;
    }
}
