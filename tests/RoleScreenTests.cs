/*
 * These tests cover the role screen UIMain: how Show fills it, browsing roles, starting a game or
 * being asked to buy, unlock and upgrades, and moving to other screens. They also cover refreshes
 * on item events and how each bottom button shows its type. Role reads the private m_roleIndex, so
 * the tests follow the screen's own selection and not the model view. The numbers below assume a
 * fresh game holding 500 coins and 60 diamonds.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RoleScreenTests : GameTest
{
    static UIMain ShowMain()
    {
        UIMain.Show();
        return UIMain.instance;
    }

    static RoleAttr Role(UIMain ui) => RoleManager.instance.getRoleAttrsByItemIDByIndex(Field<int>(ui, "m_roleIndex"));

    static UIMain ShowRole(int itemId)
    {
        UIMain ui = ShowMain();
        // Relies on next wrapping through the roles until the wanted id comes up.
        while (Role(ui).itemID != itemId)
            ui.OnClickNextRole();
        return ui;
    }

    /// <summary>
    /// Returns null when the price label is hidden, so "no price" can sit in an expected array.
    /// </summary>
    static string Price(ButtonPayConfig b) => b.m_labelPrice.gameObject.activeSelf ? b.m_labelPrice.text : null;

    /// <summary>
    /// This order matches the slot type array expected in ShowFillsRoleScreen.
    /// </summary>
    static UIMainBottomButton[] Slots(UIMain ui) => new[] { ui.m_buttonBottomCompanion, ui.m_buttonBottomBackpack, ui.m_buttonBottomPet, ui.m_buttonBottomEquipment };

    [Fact]
    public void ShowFillsRoleScreen()
    {
        PlayerPrefs.SetInt("current_pet_0", 31);
        // Item 1150 is what StartTests ties to the seven-day reward, and solo is set so the reset
        // by Show can be seen.
        ItemManager.instance.AddItem((ItemID)1150, 3);
        GameDataManager.setVal(G_DataType.solo, 1);
        UIMain ui = ShowMain();
        RoleAttr role = Role(ui);
        bool owned = role.isGet();
        // The screen opens on role 100 or on a role that is not owned.
        Assert.True(role.itemID == 100 || !owned);
        Assert.Equal(role.Iitem.name, Text(ui, "m_labelName"));
        Assert.Equal(role.Iitem.description, Text(ui, "m_labelRoleDescription"));
        Assert.Equal(1, ui.m_roleBlood.stars.Count(s => s.activeSelf));
        Assert.Equal(new[] { "生命 +100", "速度 +5%", "生命 +150" }, ui.m_skillInfos.Take(3).Select(t => t.text));
        Assert.Equal("生命:", ui.m_skillName[0].text);
        // The info and upgrade panels switch on ownership, so exactly one is active.
        Assert.Equal(!owned, ui.m_objectRoleInfo.activeSelf);
        Assert.Equal(owned, ui.m_objectRoleUpgrade.activeSelf);
        // Indexed by showIndex minus 1: showIndex 1 has no unlock price, 2 shows "300", 3 "¥12"
        // and 4 "50".
        Assert.Equal(new[] { null, "300", "¥12", "50" }[role.showIndex - 1], Price(ui.m_buttonRoleUnlock));
        // The quick upgrade price shows only for an owned role.
        Assert.Equal(owned ? "30" : null, Price(ui.m_buttonQuickUpgrade));
        Assert.Equal("100", Price(ui.m_buttonRoleUpgrade));
        Assert.Equal(new[] { UIMainBottomButtonType.Normal, UIMainBottomButtonType.Unequiped, UIMainBottomButtonType.Normal, UIMainBottomButtonType.Upgrade },
            Slots(ui).Select(b => b.getData().type));
        Assert.DoesNotContain(Slots(ui), b => b.m_objectUpgrade.activeSelf);
        Assert.Equal(4, ui.m_postionPoint.points.Count(p => p.activeSelf));
        // Four page points are shown and the lit one matches showIndex.
        Assert.True(ui.m_postionPoint.pointsOn[role.showIndex - 1].activeSelf);
        Assert.True(ui.m_objectDiamondeTips.activeSelf);
        // Exactly one of the two package buttons is visible.
        Assert.NotEqual(ui.m_objectPackageLusky.activeSelf, ui.m_objectPackageNanazi.activeSelf);
        // The model view holds the same Item object as the role, not a copy.
        Assert.Same(role.Iitem, UIModelShow.instance.m_role);
        Assert.Equal(31, UIModelShow.instance.m_pet.itemId);
        Assert.Equal(0, GameDataManager.getVali(G_DataType.solo, false));
        Assert.True(Shown("SevenDayRewardUI"));

        ui.OnClose();
        // Owning pet 31 and the "story" channel: showing the same instance again marks exactly one
        // slot for upgrade and hides both packages.
        ItemManager.instance.AddItem((ItemID)31, 1);
        Environment.SetEnvironmentVariable("GAME_CHANNEL", "story");
        UIMain.Show();
        Assert.Single(Slots(ui), b => b.m_objectUpgrade.activeSelf);
        Assert.False(ui.m_objectPackageLusky.activeSelf || ui.m_objectPackageNanazi.activeSelf);
    }

    [Fact]
    public void ArrowsAndSwipeBrowseRolesWrapping()
    {
        UIMain ui = ShowMain();
        // Pressing previous showIndex times wraps from the first role to 103.
        for (int i = Role(ui).showIndex; i > 0; i--)
            ui.OnClickPreviousRole();
        Assert.Equal(103, UIModelShow.instance.m_role.itemId);
        // The model changes at once, but the labels are checked only after a second of run time.
        Host.Run(1);
        Assert.Equal(Role(ui).Iitem.name, Text(ui, "m_labelName"));
        Assert.Equal(Role(ui).Iitem.description, Text(ui, "m_labelRoleDescription"));
        ui.OnClickNextRole();
        Assert.Equal(100, UIModelShow.instance.m_role.itemId);
        TouchListener touch = ui.GetComponent<TouchListener>();
        // A swipe of -100 moves to 101, and two +100 swipes reach 103.
        touch.OnSwipe(-100);
        Assert.Equal(101, UIModelShow.instance.m_role.itemId);
        Host.Run(1);
        Assert.Equal(Role(ui).Iitem.name, Text(ui, "m_labelName"));
        Assert.Equal(Role(ui).Iitem.description, Text(ui, "m_labelRoleDescription"));
        touch.OnSwipe(100);
        touch.OnSwipe(100);
        Assert.Equal(103, UIModelShow.instance.m_role.itemId);
    }

    [Fact]
    public void StartGameRunsOwnedRoleElseAsksToBuy()
    {
        UIMain ui = ShowRole(102);
        ui.OnClickStartGame();
        UIUniversalView view = UIUniversalView.instance;
        // Role 102 asks for money; confirming without a paid answer keeps the dialog open and the
        // role unowned.
        Assert.Contains("12元", Text(view, "m_labelMessage"));
        view.OnClickConfirm();
        Assert.True(Shown("UIUniversalView"));
        Assert.False(Role(ui).isGet());
        view.OnClickCancel();
        Assert.False(Shown("UIUniversalView"));
        Assert.Equal("勇者", Text(ui, "m_labelName"));

        ui.OnClickNextRole();
        ui.OnClickStartGame();
        // The next role asks for 300 coins, and confirming spends them (500 to 200).
        Assert.Contains("300金币", Text(view, "m_labelMessage"));
        view.OnClickConfirm();
        Assert.False(Shown("UIUniversalView"));
        Assert.Equal(200, ItemManager.instance.GetItem(ItemID.coin).Count);
        // Starting after this purchase leaves UIMain up and shows a notice naming the role.
        ui.OnClickStartGame();
        Assert.Contains("剑士", NoticeUI.instance.labMessage.text);
        Assert.True(Shown("NoticeUI") && Shown("UIMain"));

        ui.OnClickNextRole();
        ui.OnClickNextRole();
        ui.OnClickStartGame();
        Assert.Contains("50钻石", Text(view, "m_labelMessage"));
        view.OnClickConfirm();
        // After 50 diamonds buy the role two steps on, starting sets role 103, hides both screens,
        // sets solo to 1 and shows the map.
        ui.OnClickStartGame();
        Assert.Equal(103, RoleManager.instance.curRoleID);
        Assert.False(Shown("UIMain") || Shown("UIModelShow"));
        Assert.Equal(1, GameDataManager.getVali(G_DataType.solo, false));
        Assert.True(UIMapManager.instance.m_isMapShown);
    }

    [Fact]
    public void UnlockUpgradeQuickUpgradeThenMaxOnlyAlerts()
    {
        UIMain ui = ShowRole(101);
        Item it = Role(ui).Iitem;
        // Unlocking costs 300 coins (500 to 200) and switches to the upgrade panel.
        ui.OnClickUnlock();
        Assert.Equal(1, it.Count);
        Assert.True(ui.m_objectRoleUpgrade.activeSelf);
        // One upgrade costs 100 coins (200 to 100) and gives level 2, two stars, new skill text
        // and the upgrade animation.
        ui.OnClickRoleUpgrade();
        Assert.Equal(2, it.Level);
        Assert.Equal(2, ui.m_roleBlood.stars.Count(s => s.activeSelf));
        Assert.Equal("生命 +150", ui.m_skillInfos[0].text);
        Assert.Equal("upgradeAnimation", UIModelShow.instance.m_lastPlayed);
        // Quick upgrade reaches level 5 for 30 diamonds (60 to 30).
        ui.OnClickQuickUpgrade();
        Assert.Equal(5, it.Level);
        Assert.Equal(30, ItemManager.instance.GetItem(ItemID.diamond).Count);
        // At max level, upgrade only shows a notice: coins stay at 100 and the level stays at 5.
        ui.OnClickRoleUpgrade();
        Assert.Equal("角色已满级!", NoticeUI.instance.labMessage.text);
        Assert.Equal(100, ItemManager.instance.GetItem(ItemID.coin).Count);
        Assert.Equal(5, it.Level);
    }

    [Fact]
    public void ClicksOpenScreensCloseReturnsAndNanaziLeadsToLucky()
    {
        foreach (var (click, screen) in new[] { ("OnClickPet", "UIPet"), ("OnClickEquipment", "EquipmentUI"), ("OnClickHat", "UIHat"), ("OnClickBackpack", "UIBackpack"), ("OnClickCommpanioMain", "UICompanionMain") })
        {
            // UIMain is shown again for each click, since every click hides it.
            Call(ShowMain(), click);
            Assert.False(Shown("UIMain"));
            Assert.True(Shown(screen));
        }
        UIMain ui = ShowMain();
        ui.OnClose();
        Assert.True(Shown("SelectModelUI"));
        Assert.False(Shown("UIMain") || Shown("UIModelShow"));

        ui.OnClickPackageNanazi();
        UIPackageNanazi.instance.OnClose();
        Assert.True(Shown("UIPackageLucky"));
        UIPackageLucky.instance.OnClose();
        // The flag is static, so it is put back in finally to keep it from leaking into other
        // tests.
        PackageConfigUI.s_isShowDoubleWindow = 0;
        try
        {
            ui.OnClickPackageNanazi();
            UIPackageNanazi.instance.OnClose();
            Assert.False(Shown("UIPackageLucky"));
        }
        finally
        {
            PackageConfigUI.s_isShowDoubleWindow = 1;
        }
        // On the "mobile" channel, closing Nanazi does not lead to Lucky either.
        Environment.SetEnvironmentVariable("GAME_CHANNEL", "mobile");
        ui.OnClickPackageNanazi();
        UIPackageNanazi.instance.OnClose();
        Assert.False(Shown("UIPackageLucky"));
    }

    [Fact]
    public void ItemEventsRefreshOnlyWhileShown()
    {
        UIMain ui = ShowMain();
        Assert.True(ui.m_buttonBottomPet.m_objectFlag.activeSelf);
        Assert.True(ui.m_objectPackageLusky.activeSelf || ui.m_objectPackageNanazi.activeSelf);
        // Spending 450 coins (500 to 50) clears the pet flag and turns the equipment slot from
        // Upgrade to Normal.
        ItemManager.instance.UseItem(ItemID.coin, 450);
        Assert.False(ui.m_buttonBottomPet.m_objectFlag.activeSelf);
        Assert.Equal(UIMainBottomButtonType.Normal, ui.m_buttonBottomEquipment.getData().type);
        ItemManager.instance.AddItem((ItemID)123, 1);
        ItemManager.instance.AddItem((ItemID)124, 1);
        // Holding items 123 and 124 hides both package buttons.
        Assert.False(ui.m_objectPackageLusky.activeSelf || ui.m_objectPackageNanazi.activeSelf);
        ui.OnClose();
        // After close, item events no longer refresh the screen, so the flag stays off.
        ItemManager.instance.AddItem(ItemID.coin, 500);
        Assert.False(ui.m_buttonBottomPet.m_objectFlag.activeSelf);
    }

    [Fact]
    public void BottomButtonShowsItsType()
    {
        UIMainBottomButton b = Open<UIMainBottomButton>();
        IPayData sword = EquipmentManage.instance.getListData()[0];
        foreach (UIMainBottomButtonType t in Enum.GetValues<UIMainBottomButtonType>())
        {
            // Every enum value is tried, and Unequiped gets a null item.
            b.init(() => new UIMainBottomButtonData { type = t, item = t == UIMainBottomButtonType.Unequiped ? null : sword });
            Assert.Equal(t == UIMainBottomButtonType.Equiped, b.m_objectFlag.activeSelf);
            Assert.Equal(t == UIMainBottomButtonType.Normal || t == UIMainBottomButtonType.Upgrade, b.m_objectNormalUpgrade.activeSelf);
            Assert.Same(t == UIMainBottomButtonType.Equiped ? b.m_spriteNameEquiped : b.m_spriteNameUnequiped, b.m_button.GetComponent<Image>().sprite);
            Assert.Equal(t != UIMainBottomButtonType.Unequiped, b.m_spriteItem.gameObject.activeSelf);
        }
        // The item sprite is named after the item's type and id: the sword gives equipment_1200
        // and the first companion head_1500.
        Assert.Equal("equipment_1200", b.m_spriteItem.sprite.name);
        b.init(() => new UIMainBottomButtonData { type = UIMainBottomButtonType.Normal, item = CompanionManager.instance.getListData()[0] });
        Assert.Equal("head_1500", b.m_spriteItem.sprite.name);
        // An upgrade state shows the upgrade marker and buy hides it.
        b.setFlags(DealReason.upgrade);
        Assert.True(b.m_objectUpgrade.activeSelf);
        b.setFlags(DealReason.buy);
        Assert.False(b.m_objectUpgrade.activeSelf);
    }
}
