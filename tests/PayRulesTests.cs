/*
 * These tests check the pay rules behind GameHelper.dealPay for roles and pets, the upgrade limits
 * and the bounds on using items. They also check the list and state queries that managers answer
 * on a new game. Pay turns the callback into a nullable bool, and Assert.True or Assert.False
 * fails on null, so every payment here must answer. The numbers below assume a fresh game holding
 * 500 coins and 60 diamonds.
 */
using System.Collections.Generic;
using Xunit;

public class PayRulesTests : GameTest
{
    static int Held(ItemID id) => ItemManager.instance.GetItem(id).Count;

    static RoleAttr Role(int itemId) => RoleManager.instance.getRoleAttr(itemId);

    static bool? Pay(IPayData data, DealReason reason)
    {
        bool? paid = null;
        GameHelper.dealPay(data, reason, PayPosCustom.role, p => paid = p);
        return paid;
    }

    static List<int> Ids(List<IPayData> list) => list.ConvertAll(d => d.Iitem.itemId);

    [Fact]
    public void DealPayUsesCoinsElseDiamondsElseMoney()
    {
        // Role 101 costs 300 coins (500 to 200), and role 103 costs 50 diamonds (60 to 10).
        Assert.True(Pay(Role(101), DealReason.buy));
        Assert.Equal((200, 60), (Held(ItemID.coin), Held(ItemID.diamond)));
        Assert.True(Pay(Role(103), DealReason.buy));
        Assert.Equal((200, 10), (Held(ItemID.coin), Held(ItemID.diamond)));
        // Role 102 is paid with money, so it fails and stays unowned until the channel answers
        // paid.
        Assert.False(Pay(Role(102), DealReason.buy));
        Assert.False(Role(102).isGet());
        ChannelSdk.AnswerPaidForTest(true);
        // The paid unlock gives count 1 at level 1 and leaves coins and diamonds untouched.
        Assert.True(Pay(Role(102), DealReason.buy));
        Assert.Equal((1, 1), (Role(102).Iitem.Count, Role(102).Iitem.Level));
        Assert.Equal((200, 10), (Held(ItemID.coin), Held(ItemID.diamond)));
    }

    [Fact]
    public void PaidUnlockRaisesCountAndDispatchesItsEvents()
    {
        List<ItemIDCustom> events = new List<ItemIDCustom>();
        GameEventDispatcher.addListener("ItemCountChangeEvent", (s, e) => events.Add(((ItemCountChangeEvent)e).itemId));
        GameEventDispatcher.addListener("ItemUpgradeEvent", (s, e) => events.Add(((ItemUpgradeEvent)e).itemId));
        IPayData pet = PetManager.instance.getPetConfigByItemID(31);
        // Buying pet 31 costs 200 coins (500 to 300) and sends both events with id 31.
        Assert.True(Pay(pet, DealReason.buy));
        Assert.Equal((1, 1), (pet.Iitem.Count, pet.Iitem.Level));
        Assert.Equal(300, Held(ItemID.coin));
        Assert.Equal(2, events.FindAll(id => (int)id == 31).Count);
        // A second buy of an owned pet fails and changes neither count nor coins.
        Assert.False(Pay(pet, DealReason.buy));
        Assert.Equal((1, 300), (pet.Iitem.Count, Held(ItemID.coin)));
    }

    [Fact]
    public void NoUpgradePastMaxNorUseBeyondHeld()
    {
        // Upgrading a role that is not owned fails.
        Assert.False(Pay(Role(101), DealReason.upgrade));
        // Quick upgrade takes role 100 straight to level 5 for 30 diamonds (60 to 30), after which
        // both upgrade routes refuse.
        Assert.True(Pay(Role(100), DealReason.quickUpgrade));
        Assert.Equal(5, Role(100).Iitem.Level);
        Assert.False(Pay(Role(100), DealReason.upgrade));
        Assert.False(Pay(Role(100), DealReason.quickUpgrade));
        Assert.Equal((500, 30, 5), (Held(ItemID.coin), Held(ItemID.diamond), Role(100).Iitem.Level));
        // Using 501 when 500 are held fails without taking any, while exactly 500 empties the
        // stack.
        Assert.False(ItemManager.instance.UseItemWithoutLog(1, 501));
        Assert.Equal(500, Held(ItemID.coin));
        Assert.True(ItemManager.instance.UseItemWithoutLog(1, 500));
        Assert.Equal(0, Held(ItemID.coin));
    }

    [Fact]
    public void ManagerQueriesOnNewGame()
    {
        // Only role 100 is owned and upgradable, and 101 and 103 can be unlocked without money.
        Assert.Equal(new[] { 100 }, Ids(GameHelper.getListAvailableIsGet(RoleManager.instance)));
        Assert.Equal(new[] { 101, 103 }, Ids(GameHelper.getListAvailabeleUnlockDontPay(RoleManager.instance)));
        Assert.Equal(new[] { 100 }, Ids(GameHelper.getListAvailableUpgrade(RoleManager.instance)));
        Assert.Equal(DealReason.buy, GameHelper.getDataCurrentPayState(PetManager.instance));
        Assert.Equal(DealReason.upgrade, GameHelper.getDataCurrentPayState(EquipmentManage.instance));
        Assert.Equal(DealReason.none, GameHelper.getDataCurrentsPayState(CompanionManager.instance));
    }
}
