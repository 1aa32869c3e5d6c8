/*
 * Checks the item button's init and click handlers. For each item id it checks which markers and
 * background sprite the button shows, and which screen a click opens at which index, using indices
 * and off flags first set on the hat, backpack, pet and equipment configs.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ItemButtonTests : GameTest
{
    /// <summary>
    /// The choose flag goes to init as its second argument. Only the equipment test passes true.
    /// </summary>
    static UIBottomButton Button(int id, bool choose = false)
    {
        UIBottomButton b = Open<UIBottomButton>();
        b.init(id, choose);
        return b;
    }

    [Fact]
    public void EquipmentButtonShowsItemAndOpensItsScreen()
    {
        // Index 2 on the equipment config for 1200 is what the click must carry into
        // EquipmentUI.m_index.
        EquipmentManage.instance.getEquipmentByItemID(1200).index = 2;
        UIBottomButton b = Button(1200, true);
        Assert.False(b.m_objectOff.activeSelf);
        Assert.True(b.m_objectEquiped.activeSelf);
        // With choose true the background is item_bg2. The marker test shows item_bg1 when choose
        // is false.
        Assert.Equal("item_bg2", b.m_button.GetComponent<Image>().sprite.name);
        Assert.Equal(("equipment_1200", "木剑"), (b.m_spriteItem.sprite.name, b.m_labelItem.sprite.name));
        b.OnClickEquipment();
        Assert.True(Shown("EquipmentUI"));
        Assert.Equal(2, EquipmentUI.instance.m_index);
        // A button for 123 sets EquipmentUI.m_index back to 0 on click.
        Button(123).OnClickEquipment();
        Assert.Equal(0, EquipmentUI.instance.m_index);
    }

    [Fact]
    public void MarkersFollowTagConfigAndCurrentItem()
    {
        PlayerPrefs.SetInt("current_hat_0", 0);
        PlayerPrefs.SetInt("current_pet_0", 31);
        HatManager.instance.getHatConfigByItemID(1100).off = true;
        BackpackManager.instance.getBackpackConfigByItemID(1400).off = false;
        // Each row holds the id, the expected off marker and the expected equipped marker. 1100
        // and 1400 follow the off flags set above, 31 matches current_pet_0 and shows equipped,
        // and 123 shows off.
        foreach (var (id, off, equiped) in new[] { (1100, true, false), (1400, false, false), (31, false, true), (123, true, false) })
        {
            UIBottomButton b = Button(id);
            Assert.Equal((id, off, equiped), (id, b.m_objectOff.activeSelf, b.m_objectEquiped.activeSelf));
            Assert.Equal("item_bg1", b.m_button.GetComponent<Image>().sprite.name);
        }
    }

    [Fact]
    public void ClicksOpenAtConfigIndexOrZeroForPackage()
    {
        HatManager.instance.getHatConfigByItemID(1100).index = 1;
        BackpackManager.instance.getBackpackConfigByItemID(1400).index = 2;
        PetManager.instance.getPetConfigByItemID(31).index = 3;
        Button(1100).OnClickHat();
        Button(1400).OnClickBackpack();
        Button(31).OnClickPet();
        Assert.Equal(new[] { 1, 2, 3 }, new[] { UIHat.instance.m_index, UIBackpack.instance.m_index, UIPet.instance.m_index });
        Assert.True(Shown("UIHat") && Shown("UIBackpack") && Shown("UIPet"));
        // The 123 button opens all three screens at index 0, overwriting the 1, 2 and 3 left by
        // the earlier clicks.
        UIBottomButton package = Button(123);
        package.OnClickHat();
        package.OnClickBackpack();
        package.OnClickPet();
        Assert.Equal(new[] { 0, 0, 0 }, new[] { UIHat.instance.m_index, UIBackpack.instance.m_index, UIPet.instance.m_index });
    }
}
