/*
 * Runs the role selection screen. It lets the player browse roles by a 1-based showIndex, offers
 * unlock, quick-upgrade and upgrade buttons, shows skill text and a model preview, and has four
 * bottom shortcut buttons and two package promotions. Show opens the panel and calls init, which
 * picks the starting role and runs Refresh. Every view reads m_roleAttr, a cache that reloads
 * itself whenever m_roleIndex changes. The previous/next handlers move m_roleIndex and refresh
 * with tweens, whose finish callbacks set in Awake fill the text panels. Item events refresh only
 * while the panel is enabled. Start and activity actions pass through checkRoleAvailable first.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class UIMain : MonoBehaviour
{
    public const string c_name = "UIMain";
    /// <summary>
    /// Set in Awake. The static Show reaches OnEnablef and init through it, so Show depends on
    /// Awake having run.
    /// </summary>
    public static UIMain instance;

    public Text m_labelRoleDescription;
    public Image m_labelGradeSprite;

    RoleAttr _roleAttr;
    /// <summary>
    /// 1-based showIndex of the displayed role. It starts at 1 and wraps within 1..role count in
    /// the previous/next handlers. RepeatRefreshRoleModel and checkRoleAvailable treat 0 as a
    /// package slot rather than a role.
    /// </summary>
    private int m_roleIndex = 1;
    Item m_roleItem { get { return m_roleAttr.Iitem; } }
    /// <summary>
    /// The cached role is reloaded when its showIndex differs from m_roleIndex. Callers only change
    /// m_roleIndex, and the next read returns the new role. m_roleItem reads through this cache
    /// too.
    /// </summary>
    RoleAttr m_roleAttr
    {
        get
        {
            if (_roleAttr == null || _roleAttr.showIndex != m_roleIndex)
            {
                _roleAttr = RoleManager.instance.getRoleAttrsByItemIDByIndex(m_roleIndex);
            }
            return _roleAttr;
        }
    }

    public UILevelStar m_roleBlood;
    public Text m_labelName;

    public GameObject m_objectUnlockVIP;
    public GameObject m_objectUnlock;
    public ButtonPayConfig m_buttonRoleUnlock;
    public ButtonPayConfig m_buttonRoleUnlockVIP;
    public string m_stringUnlock;

    public GameObject m_objectUpgrade;
    public ButtonPayConfig m_buttonQuickUpgrade;
    public string m_stringQuickUpgrade;
    public string m_stringMax;
    public ButtonPayConfig m_buttonRoleUpgrade;
    public string m_stringUpgrade;
    public string m_stringUpgradeMax;
    public GameObject m_objectVIP;

    public GameObject m_objectRoleInfo;
    public GameObject m_objectRoleUpgrade;
    public List<Text> m_skillInfos;
    public List<Text> m_skillName;

    public UIMainBottomButton m_buttonBottomCompanion;
    public UIMainBottomButton m_buttonBottomBackpack;
    public UIMainBottomButton m_buttonBottomPet;
    public UIMainBottomButton m_buttonBottomEquipment;

    public List<TweenPosition> m_listAnimator;
    public UIPositionPoint m_postionPoint;

    public List<TweenPop> m_listPopEnable;
    public TweenPosition m_tweenPositionEnable;

    public GameObject m_objectPackageLusky;
    public GameObject m_objectPackageNanazi;
    public GameObject m_objectDiamondeTips;

    /// <summary>
    /// Percent read from the integer parameter randomRole, with a default of 50, converted to a 0–1
    /// probability. 50 becomes 0.5.
    /// </summary>
    static float s_randomShow { get { return GameHelper.GetIntParam("randomRole",50) / 100f; } }
    /// <summary>
    /// Picks the starting role. If isShowUnlock is set and the roll is under s_randomShow, a random
    /// role still available to unlock is shown; if that list is empty, m_roleIndex keeps its
    /// previous value. Otherwise, including a failed roll, the current role is shown. Solo mode is
    /// reset to 0 before the full refresh.
    /// </summary>
    void init(bool isShowUnlock = true)
    {
        if (isShowUnlock && UnityEngine.Random.Range(0f, 1f) < s_randomShow)
        {
            List<IPayData> listRole = GameHelper.getListAvailableUnlock(RoleManager.instance);
            if (listRole.Count > 0)
            {
                m_roleIndex = (listRole[UnityEngine.Random.Range(0, listRole.Count)] as RoleAttr).showIndex;
            }
        }
        else
        {
            m_roleIndex = (GameHelper.getDataCurrent(RoleManager.instance) as RoleAttr).showIndex;
        }
        GameDataManager.setVal(G_DataType.solo, 0);

        // No tween on first display: the three text panels fill at once and the model is
        // reinitialised.
        Refresh(false,true);
        // Must follow Refresh. Each bottom button's init clears its upgrade marker, so a flag set
        // before it would be lost.
        RefreshButtonTips();
        RefreshRandomPackage();
    }
    private void RefreshDiamiondTips()
    {
        // The tips object is shown only while the count of item 1150 is 3 or more.
        if (ItemManager.instance.GetItem(1150).Count >= 3)
        {
            m_objectDiamondeTips.SetActive(true);
        }else
            m_objectDiamondeTips.SetActive(false);
    }

    /// <summary>
    /// Shows at most one package promotion. Items 123 and 124 whose count is zero or below are
    /// gathered and one is picked at random, so with both at zero each has a 1 in 2 chance. The
    /// story channel hides both.
    /// </summary>
    private void RefreshRandomPackage()
    {
        if (GameDataManager.getCurrentChannel() == GameChannel.story)
        {
            m_objectPackageLusky.SetActive(false);
            m_objectPackageNanazi.SetActive(false);
            return;
        }
        List<Item> temp = new List<Item>();
        Item itemPackageLucky = ItemManager.instance.GetItem(123);
        if (itemPackageLucky.Count <= 0)
        {
            temp.Add(itemPackageLucky);
        }
        Item itemPackageNanazi = ItemManager.instance.GetItem(124);
        if (itemPackageNanazi.Count <= 0)
        {
            temp.Add(itemPackageNanazi);
        }

        if(temp.Count > 0)
        {
            int index = UnityEngine.Random.Range(0, temp.Count);
            m_objectPackageLusky.SetActive(temp[index].itemId == 123);
            m_objectPackageNanazi.SetActive(temp[index].itemId == 124);
        }
        else
        {
            m_objectPackageLusky.SetActive(false);
            m_objectPackageNanazi.SetActive(false);
        }
    }

    /// <summary>
    /// Central refresh. With isPlayAnimation, the tweens restart and the skill, role info and
    /// info/upgrade panels are left to the tween callbacks set in Awake; without it, they update
    /// immediately. With isModel false, the current model is kept, as OnItemUpgradeEvent needs
    /// while it plays its effect. Buttons, page dots and tips always update.
    /// </summary>
    void Refresh(bool isPlayAnimation = false,bool isModel = true)
    {
        StopCoroutine("RefreshAnimation1");
        if (isPlayAnimation)
            RefreshAnimation();
        else
        {
            RefreshSkillInfo();
            RefreshRoleInfo();
            RefreshRoleInfoUpgrade();
        }
        if(isModel)
            RepeatRefreshRoleModel();
        RefreshButtonUnlockQuickUpgrade();
        RefreshRoleButtonUpgrade();
        RefreshBottomButton();
        RefreshNodes();

        RefreshDiamiondTips();
    }

    private void RefreshNodes()
    {
        // The page dots take a zero-based index, so showIndex 1 maps to the first dot.
        m_postionPoint.init(m_roleIndex - 1,RoleManager.instance.getRoleCount());
    }
    void RefreshAnimation()
    {
        foreach(TweenPosition tp in m_listAnimator)
        {
            tp.init();
        }
    }

    /// <summary>
    /// State for a single-item bottom button. With nothing current, the type is Equiped when
    /// something can be unlocked without paying or upgraded, else Unequiped, and no item is
    /// attached. With a current item, the type is Upgrade when isUpgradeDontPay holds, else Normal,
    /// and the item is attached for its icon.
    /// </summary>
    UIMainBottomButtonData getBottomButtonData(IManager manager)
    {
        // A struct local: every branch assigns both fields, as definite assignment requires before
        // the return.
        UIMainBottomButtonData bottomButtonData;
        IPayData current = GameHelper.getDataCurrent(manager);
        if (current == null)
        {
            if (GameHelper.getListAvailabeleUnlockDontPay(manager).Count > 0
                || GameHelper.getListAvailableUpgrade(manager).Count > 0)
            {
                bottomButtonData.type = UIMainBottomButtonType.Equiped;
            }
            else
            {
                bottomButtonData.type = UIMainBottomButtonType.Unequiped;
            }
            bottomButtonData.item = null;
        }
        else
        {
            if (GameHelper.isUpgradeDontPay(current))
            {
                bottomButtonData.type = UIMainBottomButtonType.Upgrade;
            }
            else
            {
                bottomButtonData.type = UIMainBottomButtonType.Normal;
            }
            bottomButtonData.item = current;
        }
        return bottomButtonData;
    }
    /// <summary>
    /// Each callback runs inside the button's init. This rebuilds all four buttons from manager
    /// state and also clears any marker set by RefreshButtonTips.
    /// </summary>
    void RefreshBottomButton()
    {
        m_buttonBottomCompanion.init(() =>
        {
            UIMainBottomButtonData bottomButtonData;
            // Companions can have several current entries, so one of them is shown at random.
            if (GameHelper.isEmptyCurrents(CompanionManager.instance))
            {
                if (GameHelper.getListAvailabeleUnlockDontPay(CompanionManager.instance).Count > 0)
                {
                    bottomButtonData.type = UIMainBottomButtonType.Equiped;
                }
                else
                {
                    bottomButtonData.type = UIMainBottomButtonType.Unequiped;
                }
                bottomButtonData.item = null;
            }
            else
            {
                List<IPayData> currents = GameHelper.getDataCurrents(CompanionManager.instance);
                // Removes nulls in place. i advances only when nothing was removed, so the element
                // shifted into slot i is checked next.
                for (int i = 0; i < currents.Count;)
                {
                    if (currents[i] == null)
                    {
                        currents.RemoveAt(i);
                    }
                    else
                    {
                        i++;
                    }
                }
                // The int overload of Random.Range excludes its upper bound, so index stays within
                // 0..Count-1.
                int index = UnityEngine.Random.Range(0, currents.Count);
                if (GameHelper.isUpgradeDontPay(currents[index]))
                {
                    bottomButtonData.type = UIMainBottomButtonType.Upgrade;
                }
                else
                {
                    bottomButtonData.type = UIMainBottomButtonType.Normal;
                }
                bottomButtonData.item = currents[index];
            }
            return bottomButtonData;
        });
        m_buttonBottomBackpack.init(() => { return getBottomButtonData(BackpackManager.instance); });
        m_buttonBottomEquipment.init(() => { return getBottomButtonData(EquipmentManage.instance);});
        m_buttonBottomPet.init(() => { return getBottomButtonData(PetManager.instance);});
    }
    /// <summary>
    /// Marks at most one bottom button. The two arrays are matched by position, and companions use
    /// the plural pay-state query. Any buy candidate beats all upgrade candidates: with two buy and
    /// one upgrade, one of the two buy buttons is flagged at random and the upgrade one is ignored.
    /// </summary>
    void RefreshButtonTips()
    {
        UIMainBottomButton[] ala = new UIMainBottomButton[]
        {
            m_buttonBottomBackpack,
            m_buttonBottomEquipment,
            m_buttonBottomCompanion,
            m_buttonBottomPet,
        };
        DealReason[] ldr = new DealReason[] {
            GameHelper.getDataCurrentPayState(BackpackManager.instance),
            GameHelper.getDataCurrentPayState(EquipmentManage.instance),
            GameHelper.getDataCurrentsPayState(CompanionManager.instance),
            GameHelper.getDataCurrentPayState(PetManager.instance),
        };
        List<UIMainBottomButton> buy = new List<UIMainBottomButton>();
        List<UIMainBottomButton> upgrade = new List<UIMainBottomButton>();
        for (int i = 0; i < ldr.Length; ++i)
        {
            switch (ldr[i])
            {
                case DealReason.buy:
                    buy.Add(ala[i]);
                    break;
                case DealReason.upgrade:
                    upgrade.Add(ala[i]);
                    break;
            }
        }
        if (buy.Count > 0)
        {
            buy[UnityEngine.Random.Range(0, buy.Count)].setFlags(DealReason.buy);
        }
        else if (upgrade.Count > 0)
        {
            upgrade[UnityEngine.Random.Range(0, upgrade.Count)].setFlags(DealReason.upgrade);
        }
    }

    void RefreshRoleButtonUpgrade()
    {
        // The last argument is the remaining level count: max 10 at level 3 gives 7. The predicate
        // reports whether the role is still below max level.
        m_buttonRoleUpgrade.init(m_roleAttr.getUpgradePayConfigID(GameHelper.getLevel(m_roleAttr)),
        () => { return !GameHelper.isMaxLevel(m_roleAttr); },
        m_stringUpgrade, m_stringUpgradeMax, TypeButtonPay.upgrade,
        m_roleAttr.getMaxLevel() - GameHelper.getLevel(m_roleAttr));
    }

    public void RefreshRoleInfoUpgrade()
    {
        // Exactly one panel is active: info while the role item count is zero or below, upgrade
        // once it is above zero.
        m_objectRoleInfo.SetActive((m_roleItem.Count <= 0));
        m_objectRoleUpgrade.SetActive((m_roleItem.Count > 0));
    }

    /// <summary>
    /// Fills two skill rows from the role's first and second property at its current level; each
    /// descList holds the name at 0 and the text at 1. The third row previews the first property at
    /// the next level and is hidden once the item level reaches maxLevel. This needs three entries
    /// in m_skillInfos and two in m_skillName.
    /// </summary>
    public void RefreshSkillInfo()
    {
        AdditionItem addition = AdditionManager.instance.GetAddition(m_roleAttr.getPropertyDataByLevel(GameHelper.getLevel(m_roleAttr), 0));
        m_skillInfos[0].text = addition.descList[1];
        m_skillName[0].text = addition.descList[0] + ":";
        addition = AdditionManager.instance.GetAddition(m_roleAttr.getPropertyDataByLevel(GameHelper.getLevel(m_roleAttr), 1));
        m_skillInfos[1].text = addition.descList[1];
        m_skillName[1].text = addition.descList[0] + ":";
        if (m_roleItem.Level < m_roleAttr.maxLevel)
        {
            m_skillInfos[2].gameObject.SetActive(true);
            addition = AdditionManager.instance.GetAddition(m_roleAttr.getPropertyDataByLevel(GameHelper.getLevel(m_roleAttr) + 1, 0));
            m_skillInfos[2].text = addition.descList[1];
        }
        else
        {
            m_skillInfos[2].gameObject.SetActive(false);
        }
    }
    void RefreshButtonUnlockQuickUpgrade()
    {
        VipMessage v = VIPManager.getBuyMessage();
        // showVip holds when the VIP buy message is bound to this role and the role is either not
        // yet gotten or below the bound level, e.g. level 3 with bound level 5. The VIP objects
        // then replace the normal unlock and upgrade objects. All three buttons are still
        // initialised, with predicates matching OnClickUnlock and OnClickQuickUpgrade.
        bool showVip = v != null && v.bindItemId == m_roleAttr.itemID &&
         (!m_roleAttr.isGet() || GameHelper.getLevel(m_roleAttr) < v.bindItemLevel);
        m_objectUnlock.SetActive(!showVip);
        m_objectUpgrade.SetActive(!showVip);
        m_objectUnlockVIP.SetActive(showVip);
        m_objectVIP.SetActive(showVip);
        m_buttonRoleUnlock.init(m_roleAttr.getPayConfigIDUnlock(),
            () => !m_roleAttr.isGet(), m_stringUnlock);
        m_buttonRoleUnlockVIP.init(m_roleAttr.getPayConfigIDUnlock(),
            () => !m_roleAttr.isGet(), m_stringUnlock);
        m_buttonQuickUpgrade.init(m_roleAttr.getPayConfigIDQuickUpgrade(),
            () => { return m_roleAttr.isGet() && !GameHelper.isMaxLevel(m_roleAttr); },
        m_stringQuickUpgrade,null,TypeButtonPay.quickUpgrade);
    }

    public void RefreshRoleInfo()
    {
        m_labelRoleDescription.text = m_roleItem.description;
        ImageUtil.SetSprite(m_labelGradeSprite,m_roleAttr.gradeSpriteName);
        // The star count is clamped to the role's minimum level, so level 0 with minimum 1 shows
        // 1.
        m_roleBlood.init(Mathf.Max(m_roleAttr.getMinLevel(), m_roleItem.Level));
        m_labelName.text = m_roleItem.name;
    }

    public void OnEnablef()
    {
        // Restarts the entry tweens. Show calls this before init.
        m_tweenPositionEnable.init();
        foreach(TweenPop tp in m_listPopEnable)
        {
            tp.init();
        }
    }

    public void OnDisablef()
    {
        // RefreshRandomPackage chooses a promotion again on the next init.
        m_objectPackageLusky.SetActive(false);
        m_objectPackageNanazi.SetActive(false);
    }

    public void Awake()
    {
        // Registers the item event handlers and touch handling mapped to the previous/next role
        // handlers. The first three tweens get the text panel refreshes as onFinished, which
        // animated Refresh relies on, so m_listAnimator needs at least three entries.
        instance = this;
        GameEventDispatcher.addListener("ItemUpgradeEvent", OnItemUpgradeEvent);
        GameEventDispatcher.addListener("ItemCountChangeEvent", OnItemCountChangeEvent);
        GameHelper.addTouchListener(this, OnClickPreviousRole, OnClickNextRole);
        m_listAnimator[0].onFinished = RefreshSkillInfo;
        m_listAnimator[1].onFinished = RefreshRoleInfo;
        m_listAnimator[2].onFinished = RefreshRoleInfoUpgrade;
    }

    public void OnDestroy()
    {
        // Removes the two event handlers added in Awake.
        GameEventDispatcher.removeListener("ItemUpgradeEvent", OnItemUpgradeEvent);
        GameEventDispatcher.removeListener("ItemCountChangeEvent", OnItemCountChangeEvent);
    }

    UIModelShow m_model { get { return UIModelShow.instance; } }
    public static void Show(bool isShowUnlock = true)
    {
        // Order: model view, panel, entry tweens, then init, which picks the role and refreshes.
        UIModelShow.Show();
        GameHelper.ShowPanelPoor(UIManager.instance, c_name);
        instance.OnEnablef();
        instance.init(isShowUnlock);
        SevenDayRewardUI.Show();
    }

    #region event
    private void OnItemCountChangeEvent(object sender, GameEvent evt)
    {
        // Skipped while the panel is not enabled. Any count change rebuilds the bottom buttons;
        // items tagged package also update their promotion.
        if (!GameHelper.isOnEnable(this))
            return;
        RefreshBottomButton();
        ItemCountChangeEvent e = evt as ItemCountChangeEvent;
        Item it = ItemManager.instance.GetItem(e.itemId);
        if (it.tag == "package")
        {
            RefreshPackage(it);
        }
    }

    /// <summary>
    /// Shows a promotion while its package count is zero or below. Unlike RefreshRandomPackage,
    /// each object is set independently, so both can end up visible.
    /// </summary>
    private void RefreshPackage(Item it)
    {
        if (GameDataManager.getCurrentChannel() == GameChannel.story)
        {
            m_objectPackageLusky.SetActive(false);
            m_objectPackageNanazi.SetActive(false);
            return;
        }

        if (it.itemId == 123)
        {
            m_objectPackageLusky.SetActive((it.Count <= 0));
        }
        else if (it.itemId == 124)
        {
            m_objectPackageNanazi.SetActive((it.Count <= 0));
        }
    }

    public void OnItemUpgradeEvent(object sender, GameEvent evt)
    {
        if (!GameHelper.isOnEnable(this))
            return;
        ItemUpgradeEvent e = (ItemUpgradeEvent)evt;
        // Reacts only to upgrades of the displayed role. isModel is false so the effect and
        // animation play on the current model.
        if (e.itemId == (ItemIDCustom)m_roleItem.itemId)
        {
            Refresh(false, false);
            m_model.PlayRoleUpgradeEffect();
            m_model.playUpgradeAnimation();
        }
    }
    #endregion
    #region click
    public void OnClose()
    {
        close(new CallBack_Void(SelectModelUI.Show));
    }
    private void close(CallBack_Void callback, bool isStopBroadCast = true)
    {
        // Hides the panel, then the model view, and only then runs the optional callback that
        // opens the next screen.
        OnDisablef();
        GameHelper.HidePanelPoor(UIManager.instance, c_name, false);
        UIModelShow.Hide();

        if (callback != null)
        {
            callback();
        }
    }

    public void OnClickPreviousRole()
    {
        int roleCount = RoleManager.instance.getRoleCount();
        // Wraps backwards within 1..roleCount. Adding roleCount keeps the dividend non-negative,
        // since C# % takes the dividend's sign. With 5 roles, index 1 gives (1-2+5)%5+1 = 5, and
        // index 3 gives 2.
        m_roleIndex = (m_roleIndex - 2 + roleCount) % roleCount + 1;
        MusicManager.instance.PlayChangePage();
        Refresh(true,true);
    }

    public void OnClickNextRole()
    {
        int roleCount = RoleManager.instance.getRoleCount();
        // Wraps forward: with 5 roles, index 5 gives 5%5+1 = 1 and index 2 gives 3.
        m_roleIndex = (m_roleIndex) % roleCount + 1;
        Refresh(true,true);
    }
    int getPackageItemID()
    {
        return CallsManager.instance.getZXJPackage();
    }
    bool isGetPackage() 
    {
        return CallsManager.instance.isZXJPackage();
    }
    public void RepeatRefreshRoleModel()
    {
        // Index 0 shows the package item from CallsManager with no pet. Any other index shows the
        // role item with the current pet, or no pet when none is current.
        if (m_roleIndex == 0)
        {
            m_model.init(ItemManager.instance.GetItem(getPackageItemID()), null);
        }
        else
        {
            Item petItem = null;
            if(!GameHelper.isEmptyCurrent(PetManager.instance))
            {
                IPayData pet = GameHelper.getDataCurrent(PetManager.instance);
                petItem = pet.Iitem;
            }
            m_model.init(m_roleAttr.Iitem,petItem);
        }
    }

    public void OnClickStartGame()
    {
        DebugLog.SendButtonLog(ButtonID.选人界面开始游戏按钮, "");
        // StartGame runs only if checkRoleAvailable finds an owned role with a model.
        checkRoleAvailable(new CallBack_Void(StartGame));
    }
    void StartGame()
    {
        MusicManager.instance.StopUIAudio();
        // Closes without a callback and sets solo mode to 1 before the map opens. Activity uses 2,
        // and init resets it to 0.
        close(null);
        GameDataManager.setVal(G_DataType.solo, 1);
        UIMapManager.instance.ShowMap();

        AldeniaManager.instance.logSender.SendPageLog(false, "选人界面", "开始冒险按钮", "");
    }

    void SaveRoleUIData()
    {
        // Stores the displayed role as current and saves game data. It is reached only for owned
        // roles, from checkRoleAvailable.
        RoleManager.instance.ICurrentID = m_roleAttr.Iitem.itemId;
        DataController.instance.SaveGameData();
    }

    //检测角色
    bool CheckRoleModel(int mCurRoleID)
    {
        bool flag = true;
        Item item = ItemManager.instance.GetItem(mCurRoleID);
        RoleAttr role = RoleManager.instance.getRoleAttr(mCurRoleID);
        // Only items tagged role are checked. A missing model shows a notice naming the role and
        // returns false, which stops checkRoleAvailable.
        if (item.tag == "role" && !GameModelHelper.getGameModelHelperByItemIDStart(ItemIDCustom.roleStart).HasModel(role.itemID))
        {
            HowinLog.Error("提示下载人物");
            NoticeUI.Show(item.name + "还未到场，是否通知" + item.name + "参加?",
                OnConfirmDownloadRoleCallBack);
            return false;
        }
        return flag;
    }
    void OnConfirmDownloadRoleCallBack(bool result)
    {
    }

    public void OnClickEvents()
    {
        DebugLog.SendButtonLog(ButtonID.选人界面开始游戏按钮, "");
        // Same gate as starting a game, with an empty continuation: only the purchase prompt or
        // the save step has an effect.
        checkRoleAvailable(new CallBack_Void(() => {
        }));
    }
    /// <summary>
    /// Gate for actions that need a usable role. Index 0 returns without calling call. A role not
    /// yet gotten is offered for purchase, and call is not invoked. An owned role must pass
    /// CheckRoleModel and is saved as current before call runs.
    /// </summary>
    public void checkRoleAvailable(CallBack_Void call)
    {
        int roleIndex = m_roleIndex;
        switch (roleIndex)
        {
            case 0:
                HowinLog.Log("人物大礼包");
                return;
        }

        if (!m_roleAttr.isGet())
        {
            PayConfigItem payItem = PayConfigManager.getPayConfig(m_roleAttr.getPayConfigIDUnlock());
            // Money-only configs ask for money. Otherwise coin is offered if affordable and priced
            // above zero, then diamond under the same rule; if neither fits, the pay flow starts
            // directly. E.g. a price of 500 coin with 300 held falls through to diamond.
            if (GameHelper.isOnlyMoney(payItem))
            {
                UIUniversalView.Show("提 示", "当前角色未购买\n  是否花费" + payItem.priceInMoney +"元购买？", m_roleAttr.Iitem.spriteName, "购 买", null, callback_buyRole);
            }
            else
            {
                Item itCoin = ItemManager.instance.GetItem(ItemID.coin);
                Item itZuan = ItemManager.instance.GetItem(ItemID.diamond);
                if (itCoin.Count >= payItem.priceInCoin && payItem.priceInCoin != 0)
                {
                    UIUniversalView.Show("提 示", "您当前角色未购买,是否立即花费" + payItem.priceInCoin + itCoin.name + "购买?", m_roleAttr.Iitem.spriteName, "好 的", null, callback_buyRole);
                }
                else if (itZuan.Count >= payItem.priceInDiamond && payItem.priceInDiamond != 0)
                {
                    UIUniversalView.Show("提 示", "您当前角色未购买,是否立即花费" + payItem.priceInDiamond + itZuan.name + "购买?", m_roleAttr.Iitem.spriteName, "好 的", null, callback_buyRole);
                }
                else
                {
                    GameHelper.dealPay(m_roleAttr, DealReason.buy, PayPosCustom.role,callback_buyRole);
                }
            }
        }
        else
        {
            if (!CheckRoleModel(m_roleItem.itemId))
            {
                return;
            }
            SaveRoleUIData();
            call();
        }
    }
    void callback_buyRole(bool isOK)
    {
        // Does nothing if the role was gotten meanwhile. Confirming runs the purchase and hides
        // the prompt on success. Declining switches to a random owned role and refreshes without
        // animation.
        if (m_roleAttr.isGet())
            return;
        if (isOK)
        {
            GameHelper.dealPay(m_roleAttr, DealReason.buy, PayPosCustom.role, (bool IO) =>
            {
                if (IO) UIUniversalView.Hide();
            });
        }
        else
        {
            List<IPayData> temp = GameHelper.getListAvailableIsGet(RoleManager.instance);
            m_roleIndex = (temp[UnityEngine.Random.Range(0, temp.Count)] as RoleAttr).showIndex;
            Refresh();
            UIUniversalView.Hide();
        }
    }

    public void OnClickUnlock()
    {
        // Same condition as the unlock button's predicate.
        if (!m_roleAttr.isGet())
        {
            GameHelper.dealPay(m_roleAttr, DealReason.buy, PayPosCustom.role);
        }
    }

    public void OnClickQuickUpgrade()
    {
        if (m_roleAttr.isGet() && !GameHelper.isMaxLevel(m_roleAttr))
        {
            GameHelper.dealPay(m_roleAttr, DealReason.quickUpgrade, PayPosCustom.role);
        }
    }

    public void OnClickRoleUpgrade()
    {
        DebugLog.SendButtonLog(ButtonID.选人界面升级按钮, "");
        // Only for owned roles. At max level, an alert is shown instead of starting a payment.
        if (m_roleItem.Count > 0)
        {
            if (m_roleAttr.maxLevel <= m_roleItem.Level)
            {
                UIManager.instance.showAlertTip("角色已满级!");
                return;
            }
            GameHelper.dealPay(m_roleAttr, DealReason.upgrade, PayPosCustom.role);
        }
    }
    /// <summary>
    /// These bottom handlers hide this panel without hiding the model view and open their screen.
    /// Most also log the page and push a package offer for that route.
    /// </summary>
    public void OnClickPet()
    {
        HowinLog.Log("OnClickPet");
        GameHelper.HidePanelPoor(UIManager.instance, c_name, false);
        UIPet.Show();

        AldeniaManager.instance.logSender.SendPageLog(false, "选人界面", "小白按钮", "");
        PackagePushManage.Show(TypePos.选人到小白);
    }
    public void OnClickEquipment()
    {
        HowinLog.Log("OnClickEquipment");
        GameHelper.HidePanelPoor(UIManager.instance, c_name, false);
        EquipmentUI.Show();

        AldeniaManager.instance.logSender.SendPageLog(false, "选人界面", "武器按钮", "");
        PackagePushManage.Show(TypePos.选人到武器);
    }
    public void OnClickHat()
    {
        HowinLog.Log("OnClickHat");
        GameHelper.HidePanelPoor(UIManager.instance, c_name, false);
        UIHat.Show();
    }
    public void OnClickBackpack()
    {
        HowinLog.Log("OnClickBackpack");
        GameHelper.HidePanelPoor(UIManager.instance, c_name, false);
        UIBackpack.Show();

        AldeniaManager.instance.logSender.SendPageLog(false, "选人界面", "背包按钮", "");
        PackagePushManage.Show(TypePos.选人到背包);
    }
    public void OnClickShip()
    {
        HowinLog.Log("OnClickShip");
        // Opens its screen without hiding this panel.
        UIShip.Show();
    }
    public void OnClickCommpanioMain()
    {
        GameHelper.HidePanelPoor(UIManager.instance, c_name, false);
        UICompanionMain.Show();

        AldeniaManager.instance.logSender.SendPageLog(false, "选人界面", "伙伴按钮", "");
        PackagePushManage.Show(TypePos.选人到伙伴);
    }
    public void OnClickActivity()
    {
        // Continues only for an owned role. It then closes to the activity screen and sets solo
        // mode to 2.
        checkRoleAvailable(new CallBack_Void(() =>
        {
            close(new CallBack_Void(UIActivity.Show), false);
            GameDataManager.setVal(G_DataType.solo, 2);

            AldeniaManager.instance.logSender.SendPageLog(false, "选人界面", "多人游戏按钮", "");
        }));
    }
    public void OnClickPackageRole()
    {

        AldeniaManager.instance.logSender.SendPageLog(false, "选人界面", "百变小新按钮", "");
    }
    public void OnClickPackageNanazi()
    {
        AldeniaManager.instance.logSender.SendPageLog(false, "选人界面", "娜娜子姐姐的礼物", "");
        // If the Nanazi offer closes without a purchase, the Lucky offer follows. This is skipped
        // on the mobile channel, when double windows are off, or when item 123 has a positive
        // count.
        UIPackageNanazi.Show(PayPosCustom.role, (bool isBuy) =>
        {
            if (GameHelper.isChannelMobile || PackageConfigUI.s_isShowDoubleWindow == 0 || isBuy)
                return;
            if (!(ItemManager.instance.GetItem(123).Count > 0))
                UIPackageLucky.Show(PayPosCustom.role);
        });
    }
    public void OnClickPackageLucky()
    {
        AldeniaManager.instance.logSender.SendPageLog(false, "选人界面", "幸运降临", "");
        // Mirror of OnClickPackageNanazi: declining chains to the Nanazi offer while item 124 has
        // no count.
        UIPackageLucky.Show(PayPosCustom.role, (bool isBuy) =>
        {
            if (GameHelper.isChannelMobile || PackageConfigUI.s_isShowDoubleWindow == 0 || isBuy)
                return;
            if (!(ItemManager.instance.GetItem(124).Count > 0))
                UIPackageNanazi.Show(PayPosCustom.role);
        });
    }
    #endregion
}
