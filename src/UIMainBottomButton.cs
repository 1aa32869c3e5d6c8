/*
 * Draws one bottom shortcut button from data a callback builds. init stores the data, clears the
 * flag marker and redraws. Refresh chooses the button sprite and markers from the type, then
 * RefreshInfo shows the item icon, using the head icon for a CompanionConfig. setFlags only
 * touches the upgrade marker, so the next init clears it.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public enum UIMainBottomButtonType
{
    Normal, Equiped, Unequiped, Upgrade,
}

public struct UIMainBottomButtonData
{
    public UIMainBottomButtonType type;
    public IPayData item;
}

public class UIMainBottomButton : MonoBehaviour
{
    public Image m_spriteItem;

    public Sprite m_spriteNameUnequiped;
    public Sprite m_spriteNameEquiped;

    public Button m_button;

    UIMainBottomButtonData m_data;

    public GameObject m_objectNormalUpgrade;
    public GameObject m_objectFlag;
    public GameObject m_objectUpgrade;

    public void init(Callback_UIMainBottomButtonDta_V callback)
    {
        // The callback runs once here; the data is not recomputed until the next init.
        m_data = callback();
        m_objectFlag.SetActive(false);
        Refresh();
    }

    public void setFlags(DealReason type)
    {
        // Only the upgrade reason shows m_objectUpgrade; buy and every other reason hide it.
        switch (type)
        {
            case DealReason.upgrade:
                m_objectUpgrade.SetActive(true);
                break;
            case DealReason.buy:
                m_objectUpgrade.SetActive(false);
                break;
            default:
                m_objectUpgrade.SetActive(false);
                break;
        }
    }

    public UIMainBottomButtonData getData()
    {
        return m_data;
    }

    void Refresh()
    {
        // Equiped uses the equipped sprite and shows the flag. All other types use the unequipped
        // sprite: Upgrade and Normal show the normal-upgrade marker, and Unequiped shows no
        // markers.
        switch (m_data.type)
        {
            case UIMainBottomButtonType.Equiped:
                GameHelper.SetSpriteCustom(m_button, m_spriteNameEquiped);
                m_objectNormalUpgrade.SetActive(false);
                m_objectFlag.SetActive(true);
                m_objectUpgrade.SetActive(false);
                break;
            case UIMainBottomButtonType.Unequiped:
                GameHelper.SetSpriteCustom(m_button, m_spriteNameUnequiped);
                m_objectNormalUpgrade.SetActive(false);
                m_objectUpgrade.SetActive(false);
                m_objectFlag.SetActive(false);
                break;
            case UIMainBottomButtonType.Upgrade:
                GameHelper.SetSpriteCustom(m_button, m_spriteNameUnequiped);
                m_objectFlag.SetActive(false);
                m_objectNormalUpgrade.SetActive(true);
                m_objectUpgrade.SetActive(false);
                break;
            default:
                GameHelper.SetSpriteCustom(m_button, m_spriteNameUnequiped);
                m_objectFlag.SetActive(false);
                m_objectNormalUpgrade.SetActive(true);
                m_objectUpgrade.SetActive(false);
                break;
        }
        RefreshInfo();
    }

    private void RefreshInfo()
    {
        // With no item attached, the icon is hidden.
        if (m_data.item == null)
        {
            m_spriteItem.gameObject.SetActive(false);
        }
        else
        {
            m_spriteItem.gameObject.SetActive(true);

            CompanionConfig cfg = m_data.item as CompanionConfig;
            if (cfg != null)
            {
                GameHelper.SetSpriteCustom(m_spriteItem, cfg.headIcon);
            }
            else
            {
                GameHelper.SetSpriteCustom(m_spriteItem, m_data.item.Iitem.spriteName);
            }
        }
    }
}
