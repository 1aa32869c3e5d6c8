using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Panels, sprites, int params, and the queries and payments over the item managers. "DontPay": payable
/// with the coins or diamonds held, without money.
/// </summary>
public static class GameHelper
{
    public static bool isChannelMobile { get { return GameDataManager.getCurrentChannel() == GameChannel.mobile; } }

    public static void ShowPanelPoor(UIManager ui, string panelName, int depth = 0)
    {
        ui.ShowPanel(panelName, depth);
    }

    public static void HidePanelPoor(UIManager ui, string panelName, bool flag)
    {
        ui.HidePanel(panelName);
    }

    public static void SetSpriteCustom(Image image, Sprite sprite)
    {
        image.sprite = sprite;
    }

    public static void SetSpriteCustom(Image image, string spriteName)
    {
        ImageUtil.SetSprite(image, spriteName);
    }

    public static void SetSpriteCustom(Button button, Sprite sprite)
    {
        SetSpriteCustom(button.GetComponent<Image>(), sprite);
    }

    public static void SetSpriteCustom(Button button, string spriteName)
    {
        ImageUtil.SetSprite(button.GetComponent<Image>(), spriteName);
    }

    public static int GetIntParam(string key, int defaultValue)
    {
        int value;
        return GameData.Load().intParams.TryGetValue(key, out value) ? value : defaultValue;
    }

    public static bool isOnEnable(MonoBehaviour mb)
    {
        return mb.gameObject.activeInHierarchy;
    }

    public static void addTouchListener(MonoBehaviour mb, CallBack_Void onPrevious, CallBack_Void onNext)
    {
        TouchListener listener = mb.gameObject.AddComponent<TouchListener>();
        listener.onPrevious = onPrevious;
        listener.onNext = onNext;
    }

    /// <summary>
    /// The first filled slot's row, or null.
    /// </summary>
    public static IPayData getDataCurrent(IManager manager)
    {
        return getDataCurrents(manager).Find(d => d != null);
    }

    /// <summary>
    /// One entry per slot; null for an empty slot.
    /// </summary>
    public static List<IPayData> getDataCurrents(IManager manager)
    {
        return manager.getCurrentIDs().ConvertAll(id => getDataByItemID(manager, id));
    }

    public static IPayData getDataByItemID(IManager manager, int itemId)
    {
        return manager.getListData().Find(d => d.Iitem.itemId == itemId);
    }

    public static bool isEmptyCurrent(IManager manager)
    {
        return getDataCurrent(manager) == null;
    }

    public static bool isEmptyCurrents(IManager manager)
    {
        return isEmptyCurrent(manager);
    }

    public static List<IPayData> getListAvailableUnlock(IManager manager)
    {
        return manager.getListData().FindAll(d => !d.isGet());
    }

    public static List<IPayData> getListAvailabeleUnlockDontPay(IManager manager)
    {
        return manager.getListData().FindAll(d => !d.isGet() && isPayableHeld(PayConfigManager.getPayConfig(d.getPayConfigIDUnlock())));
    }

    public static List<IPayData> getListAvailableUpgrade(IManager manager)
    {
        return manager.getListData().FindAll(d => isUpgradeDontPay(d));
    }

    public static List<IPayData> getListAvailableIsGet(IManager manager)
    {
        return manager.getListData().FindAll(d => d.isGet());
    }

    public static DealReason getDataCurrentPayState(IManager manager)
    {
        if (getListAvailabeleUnlockDontPay(manager).Count > 0)
            return DealReason.buy;
        IPayData current = getDataCurrent(manager);
        return current != null && isUpgradeDontPay(current) ? DealReason.upgrade : DealReason.none;
    }

    public static DealReason getDataCurrentsPayState(IManager manager)
    {
        if (getListAvailabeleUnlockDontPay(manager).Count > 0)
            return DealReason.buy;
        return getDataCurrents(manager).Exists(d => d != null && isUpgradeDontPay(d)) ? DealReason.upgrade : DealReason.none;
    }

    public static int getLevel(IPayData data)
    {
        return Math.Max(data.Iitem.Level, data.getMinLevel());
    }

    public static bool isMaxLevel(IPayData data)
    {
        return getLevel(data) >= data.getMaxLevel();
    }

    /// <summary>
    /// Owned, below max level, and the next upgrade payable with the coins or diamonds held.
    /// </summary>
    public static bool isUpgradeDontPay(IPayData data)
    {
        return data.isGet() && !isMaxLevel(data) && isPayableHeld(PayConfigManager.getPayConfig(data.getUpgradePayConfigID(getLevel(data))));
    }

    public static bool isOnlyMoney(PayConfigItem pay)
    {
        return pay.priceInCoin <= 0 && pay.priceInDiamond <= 0 && pay.priceInMoney > 0;
    }

    static bool isPayableHeld(PayConfigItem pay)
    {
        return pay != null && ((pay.priceInCoin > 0 && ItemManager.instance.GetItem(ItemID.coin).Count >= pay.priceInCoin)
            || (pay.priceInDiamond > 0 && ItemManager.instance.GetItem(ItemID.diamond).Count >= pay.priceInDiamond));
    }

    /// <summary>
    /// Buys (buy), upgrades one level (upgrade, PAY) or to max level (quickUpgrade, AD_PAY): with the coins
    /// held if priced in coins, else the diamonds held, else with money through PaymentManager. On success
    /// data.dealSuccess; the callback gets whether it was paid. A buy of an owned item or an upgrade of an
    /// unowned or maxed one does nothing and calls back false.
    /// </summary>
    public static void dealPay(IPayData data, DealReason reason, PayPosCustom pos, CallBack_Void_B callback = null)
    {
        bool isBuy = reason == DealReason.buy;
        bool isQuick = reason == DealReason.quickUpgrade || reason == DealReason.AD_PAY;
        int level = getLevel(data);
        int payConfigId = isBuy ? data.getPayConfigIDUnlock() : isQuick ? data.getPayConfigIDQuickUpgrade() : data.getUpgradePayConfigID(level);
        int target = isBuy ? data.getMinLevel() : isQuick ? data.getMaxLevel() : level + 1;
        PayConfigItem pay = PayConfigManager.getPayConfig(payConfigId);
        CallBack_Void_B done = (bool paid) =>
        {
            if (paid)
                data.dealSuccess(reason, target);
            if (callback != null)
                callback(paid);
        };
        if (pay == null || (isBuy ? data.isGet() : !data.isGet() || isMaxLevel(data)))
            done(false);
        else if (pay.priceInCoin > 0 && ItemManager.instance.UseItemWithoutLog((int)ItemID.coin, pay.priceInCoin))
            done(true);
        else if (pay.priceInDiamond > 0 && ItemManager.instance.UseItemWithoutLog((int)ItemID.diamond, pay.priceInDiamond))
            done(true);
        else if (pay.priceInMoney > 0)
            PaymentManager.instance.StartPayMoney(payConfigId, pay.priceInMoney, done);
        else
            done(false);
    }
}
