/*
 * Item slot button. init looks up the item and stores whether it is selected, then Refresh sets
 * four things from the item's tag and its manager: the off marker, the equipped marker, the
 * selected or unselected background, and the icon and name sprites. Each of the four click
 * handlers opens its category's panel. The panel opens at index 0 for a "package" item, or at the
 * index from the item's config otherwise. init must run before any refresh or click, because each
 * of them reads m_item.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIBottomButton : MonoBehaviour {
    public Button m_button;
    public Image m_spriteItem;
    public Image m_labelItem;
    public GameObject m_objectOff;
    public GameObject m_objectEquiped;

    /// <summary>
    /// Background sprite names that RefreshChoose switches between, depending on m_isChoose.
    /// </summary>
    public string m_backgroundChoose = "item_bg2";
    public string m_backgroundChooseNot = "item_bg1";

    Item m_item;
    bool m_isChoose;

    public void init(int itemID, bool isChoose)
    {
        m_item = ItemManager.instance.GetItem(itemID);
        m_isChoose = isChoose;
        Refresh();
    }

    void Refresh()
    {
        RefreshOff();
        RefreshEquiped(); //装备中
        RefreshChoose(); //是否是显示的
        RefreshInfo();
    }

    void RefreshInfo()
    {
        ImageUtil.SetSprite(m_spriteItem,m_item.spriteName);
        // The item name is used as a sprite name, so the label is an image rather than text.
        ImageUtil.SetSprite(m_labelItem, m_item.name);
    }

    void RefreshChoose()
    {
        GameHelper.SetSpriteCustom(m_button, m_isChoose?m_backgroundChoose: m_backgroundChooseNot);
    }

    void RefreshEquiped() //装备中
    {
        // Compares the manager's current item id with this item's. Backpack items and unknown tags
        // fall to the default branch and never show as equipped.
        switch (m_item.tag) {
            case "equipment":
                m_objectEquiped.SetActive(EquipmentManage.instance.getCurEquipmentItemID() == m_item.itemId);
                break;
            case "hat":
                m_objectEquiped.SetActive(HatManager.instance.getCurHatItemID() == m_item.itemId);
                break;
            case "pet":
                m_objectEquiped.SetActive(PetManager.instance.getCurPetItemID() == m_item.itemId);
                break;
            default:
                m_objectEquiped.SetActive(false);
                break;
        }
    }

    void RefreshOff()
    {
        // Hat, backpack and pet items take the off flag from their config. Equipment never shows
        // the marker, and unknown tags always show it.
        switch (m_item.tag) {
            case "equipment":
                EquipmentConfig equipmentConfig = EquipmentManage.instance.getEquipmentByItemID(m_item.itemId);
                m_objectOff.SetActive(false);
                break;
            case "hat":
                HatConfig hatConfig = HatManager.instance.getHatConfigByItemID(m_item.itemId);
                m_objectOff.SetActive(hatConfig.off);
                break;
            case "backpack":
                BackpackConfig backpackConfig = BackpackManager.instance.getBackpackConfigByItemID(m_item.itemId);
                m_objectOff.SetActive(backpackConfig.off);
                break;
            case "pet":
                PetConfig petConfig = PetManager.instance.getPetConfigByItemID(m_item.itemId);
                m_objectOff.SetActive(petConfig.off);
                break;
            default:
                m_objectOff.SetActive(true);
                break;
        }
    }


    public void OnClickEquipment()
    {
        // Tag "package" opens the first entry. Any other tag must have an equipment config, whose
        // index is opened.
        switch (m_item.tag) {
            case "package":
                EquipmentUI.Show(0);
                break;
            default:
                EquipmentConfig equipmentConfig = EquipmentManage.instance.getEquipmentByItemID(m_item.itemId);
                EquipmentUI.Show(equipmentConfig.index);
                break;
        }
    }

    public void OnClickHat()
    {
        switch (m_item.tag) {
            case "package":
                UIHat.Show(0);
                break;
            default:
                HatConfig hatConfig = HatManager.instance.getHatConfigByItemID(m_item.itemId);
                UIHat.Show(hatConfig.index);
                break;
        }
    }

    public void OnClickBackpack()
    {
        switch (m_item.tag) {
            case "package":
                UIBackpack.Show(0);
                break;
            default:
                BackpackConfig backpackConfig = BackpackManager.instance.getBackpackConfigByItemID(m_item.itemId);
                UIBackpack.Show(backpackConfig.index);
                break;
        }
    }

    public void OnClickPet()
    {
        switch (m_item.tag) {
            case "package":
                UIPet.Show(0);
                break;
            default:
                // The pet index comes through the attribute's m_Config, not through a direct
                // config lookup.
                PetAttribute petAttribute = PetManager.instance.getPetAttributeByItemID(m_item.itemId);
                UIPet.Show(petAttribute.m_Config.index);
                break;
        }
    }
    
}
