/*
 * These tests drive UIShipUpgrade for ship item 1300, whose top level is 3. Property texts hold
 * the current level in slots 0 to 3 and the next level in slots 4 to 7. When coins run short,
 * upgrading offers super coins bought with money, and quick upgrade is paid with money. Ui and
 * Prop look the panel up again on each use, and the numbers below assume 500 starting coins.
 */
using UnityEngine;
using Xunit;

public class ShipUpgradeTests : GameTest
{
    static ShipConfig Ship => (ShipConfig)GameHelper.getDataByItemID(ShipManager.instance, 1300);
    static UIShipUpgrade Ui => UIManager.instance.GetPanel("UIShipUpgrade").GetComponent<UIShipUpgrade>();
    static string Prop(int i) => Ui.m_listTextProperty[i].text;
    static (int, int) CoinsLevel => (ItemManager.instance.GetItem(ItemID.coin).Count, ItemManager.instance.GetItem(1300).Level);

    [Fact]
    public void UpgradeWithCoinsRefreshesAndCloseRunsCallbackOnce()
    {
        int called = 0;
        // With -1 the panel sits at z 0, and the callback counts how often close runs it.
        UIShipUpgrade.Show(Ship, -1, () => called++);
        Assert.Equal(0f, Ui.transform.localPosition.z);
        Assert.Equal(("金币加成:+5%", "冲刺:+1秒", "金币加成:+10%", "冲刺:+2秒"), (Prop(0), Prop(3), Prop(4), Prop(7)));
        Assert.False(Ui.m_objectMax.activeSelf);
        // One upgrade costs 300 coins (500 to 200) and shifts both property columns up a level.
        Ui.OnClickUpgrade();
        Assert.Equal((200, 2), CoinsLevel);
        Assert.Equal(("金币加成:+10%", "金币加成:+15%"), (Prop(0), Prop(4)));
        // A second close does not run the callback again.
        Ui.OnClose();
        Ui.OnClose();
        Assert.False(Shown("UIShipUpgrade"));
        Assert.Equal(1, called);
    }

    [Fact]
    public void MaxShipAboveTopPanelHidesNextLevelAndRefusesUpgrade()
    {
        ItemManager.instance.GetItem(1300).Level = 3;
        UIManager.instance.ShowPanel("GameRunUI", 5);
        UIShipUpgrade.Show(Ship, 2);
        // With GameRunUI at 5 and an offset of 2, the panel sits at 5 + 2 = 7.
        Assert.Equal(7f, Ui.transform.localPosition.z);
        Assert.Equal("无敌冲刺", Prop(3));
        Assert.True(Ui.m_objectMax.activeSelf);
        Assert.All(Ui.m_listTextProperty.GetRange(4, 4), t => Assert.False(t.gameObject.activeSelf));
        // At max, upgrading spends nothing and opens no dialog.
        Ui.OnClickUpgrade();
        Assert.Equal((500, 3), CoinsLevel);
        Assert.False(Shown("UIUniversalView"));
    }

    [Fact]
    public void ShortCoinsOfferSuperCoinsFromStore()
    {
        UIShipUpgrade.Show(Ship);
        Ui.OnClickUpgrade();
        // The second upgrade finds 200 coins too few and opens the super coin offer.
        Ui.OnClickUpgrade();
        UIUniversalView view = UIUniversalView.instance;
        Assert.True(Shown("UIUniversalView"));
        Assert.Equal("是否花费6购买300超级金币", view.m_labelMessage.text);
        // Without a paid answer, confirming changes nothing.
        view.OnClickConfirm();
        Assert.Equal((200, 2), CoinsLevel);
        view.OnClickCancel();
        Assert.False(Shown("UIUniversalView"));
        ChannelSdk.AnswerPaidForTest(true);
        Ui.OnClickUpgrade();
        view.OnClickConfirm();
        // After paying, the ship reaches level 3 while coins stay at 200 and SuperCoin ends at 0.
        Assert.Equal((200, 3), CoinsLevel);
        Assert.Equal(0, ItemManager.instance.GetItem(ItemID.SuperCoin).Count);
        Assert.False(Shown("UIUniversalView"));
        Assert.True(Ui.m_objectMax.activeSelf);
    }

    [Fact]
    public void QuickUpgradeTakesMoney()
    {
        UIShipUpgrade.Show(Ship);
        // Without a paid answer nothing happens; with one, level 1 jumps to 3.
        Ui.OnClickQuickUpgrade();
        Assert.Equal((500, 1), CoinsLevel);
        ChannelSdk.AnswerPaidForTest(true);
        Ui.OnClickQuickUpgrade();
        Assert.Equal((500, 3), CoinsLevel);
        Assert.True(Ui.m_objectMax.activeSelf);
    }

    [Fact]
    public void ContextMenusOpenShipUpgrade()
    {
        // Context menu entries open the panel on the ship's current level, 1 and then 2.
        Host.ContextMenu(Open<UIShipUpgrade>(), "test");
        Assert.Equal("金币加成:+5%", Prop(0));
        Ui.OnClose();
        ItemManager.instance.GetItem(1300).Level = 2;
        Host.ContextMenu(Open<MyTesting>(), "Test");
        Assert.True(Shown("UIShipUpgrade"));
        Assert.Equal("金币加成:+10%", Prop(0));
    }
}
