/*
 * Shows a pooled panel for upgrading one ship: the static Show opens the panel and passes the ship
 * config to the registered instance, which fills the property texts and the three pay buttons.
 * While enabled, the panel redraws when an item upgrade event matches the ship's item id. An
 * upgrade with a coin price is paid in coins, and if coins run short the player is offered
 * SuperCoins to buy first; otherwise, and for quick upgrades, payment goes to GameHelper.dealPay.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIShipUpgrade : MonoBehaviour {
	const string c_name = "UIShipUpgrade";
	/// <summary>
	/// Set in Awake, so the panel object must have awoken before Show is called.
	/// </summary>
	private static UIShipUpgrade instance;
	private ShipConfig m_shipConfig;
	public List<Text> m_listTextProperty;//下面四个是当前等级属性，剩余是下级属性
	public ButtonPayConfig m_buttonUnlock;//解锁
	public string m_stringUnlockMax;
	public ButtonPayConfig m_buttonUpgrade;//升级
	public string m_stringUpgrade;
	public string m_stringUpgradeMax;
	public ButtonPayConfig m_buttonQuickUpgrade;//快速升级
	public string m_stringQuickUpgrade;
	public string m_stringQuickUpgradeMax;

	private CallBack_Void m_callback;

	public GameObject m_objectMax;

	public void Awake() {
		instance = this;
	}

	/// <summary>
	/// A depth of -1 puts the panel at z 0; any other depth is added to the top panel's z, so top z
	/// 10 with depth 2 gives 12.
	/// </summary>
	public static void Show(ShipConfig config, int depth = -1,CallBack_Void callback = null) {
		if (depth == -1) {
			GameHelper.ShowPanelPoor(UIManager.instance, c_name,0);
		} else {
			GameHelper.ShowPanelPoor(UIManager.instance, c_name, UIManager.instance.GetTopPanelZ()+ depth);
		}
		instance.init(config,callback);
	}

	private void init(ShipConfig config, CallBack_Void callback) {
		m_shipConfig = config;
		m_callback = callback;
		Refresh();
	}

	private void Refresh() {
		RefreshButton();
		RefreshProperty();
	}

	private void RefreshProperty() {
		// A description with one piece is shown alone, otherwise its first two pieces are joined
		// with a colon and any further pieces are ignored.
		for(int i = 0; i < 4; i++) {
			string[] tempStrings = AdditionManager.instance.GetAddition(m_shipConfig.getPropertyDataByLevel(GameHelper.getLevel(m_shipConfig),i)).descList;
			if(tempStrings.Length == 1) {
				m_listTextProperty[i].text = tempStrings[0];
			}else {
				m_listTextProperty[i].text = tempStrings[0]+":"+tempStrings[1];
			}
		}
		// At max level the next-level texts are hidden and the max marker is shown; otherwise text
		// i shows property i - 4 at level + 1.
		if(GameHelper.isMaxLevel(m_shipConfig)) {
			for(int i = 4; i < m_listTextProperty.Count; i++) {
				m_listTextProperty[i].gameObject.SetActive(false);
			}
			m_objectMax.SetActive(true);
		}else {
			for(int i = 4; i < m_listTextProperty.Count; i++) {
				m_listTextProperty[i].gameObject.SetActive(true);
				string[] tempStrings = AdditionManager.instance.GetAddition(m_shipConfig.getPropertyDataByLevel(GameHelper.getLevel(m_shipConfig) + 1,i - 4)).descList;
				if(tempStrings.Length == 1) {
					m_listTextProperty[i].text = tempStrings[0];
				}else {
					m_listTextProperty[i].text = tempStrings[0]+":"+tempStrings[1];
				}
			}
			m_objectMax.SetActive(false);
		}
	}

	private void RefreshButton() {
		// The last argument is the number of levels left, so level 3 of max 10 passes 7.
		m_buttonUpgrade.init(m_shipConfig.getPayConfigIDUpgradeByLevel(GameHelper.getLevel(m_shipConfig)),()=> {
			return m_shipConfig.Iitem.Level < m_shipConfig.getMaxLevel();
		},m_stringUpgrade,m_stringUpgradeMax,TypeButtonPay.Coin, m_shipConfig.getMaxLevel() - m_shipConfig.Iitem.Level);
		m_buttonQuickUpgrade.init(m_shipConfig.getPayConfigIDQuickUpgrade(),()=> {
			return m_shipConfig.Iitem.Level < m_shipConfig.getMaxLevel();
		},m_stringQuickUpgrade,m_stringQuickUpgradeMax);
		// The unlock button gets no pay config and no normal text, only the below-max check and
		// the max text.
		m_buttonUnlock.init (null,()=> {
			return m_shipConfig.Iitem.Level < m_shipConfig.getMaxLevel();
		},null,m_stringUnlockMax);
	}

	#region 游戏事件
	/// <summary>
	/// Listening only while enabled keeps a hidden pooled panel from redrawing.
	/// </summary>
	public void OnEnable() {
		GameEventDispatcher.addListener("ItemUpgradeEvent", OnItemUpgradeEvent);
	}

	public void OnDisable() {
		GameEventDispatcher.removeListener("ItemUpgradeEvent", OnItemUpgradeEvent);
	}

	public void OnItemUpgradeEvent(object sender, GameEvent evt) {
		ItemUpgradeEvent upgradeEvent = (ItemUpgradeEvent)evt;
		if((int)upgradeEvent.itemId == m_shipConfig.itemID) {
			Refresh();
		}
	}
	#endregion

	#region 界面点击
	public void OnClose() {
		GameHelper.HidePanelPoor(UIManager.instance, c_name,false);
		// Cleared after it runs so that a repeated close does not call it twice.
		if (m_callback != null) {
			m_callback();
			m_callback = null;
		}
	}

	public void OnClickUpgrade() {
		if(!m_shipConfig.isGet())
			return;// 没有激活，不能升级
		if(GameHelper.isMaxLevel(m_shipConfig))
			return;//已经满级
		int tempRealValue = GameDataManager.getVali(G_DataType.Coins,false);
		PayConfigItem tempPci = PayConfigManager.getPayConfig(m_shipConfig.getPayConfigIDUpgradeByLevel(GameHelper.getLevel(m_shipConfig)));
		// If there are enough coins, the price is deducted, the same number of SuperCoins is added
		// and then used, and dealSuccess moves the ship to the next level.
		if(tempPci.priceInCoin > 0) {//先用金币支付
			if (tempRealValue >= tempPci.priceInCoin) {
				GameDataManager.addVal(G_DataType.Coins, -tempPci.priceInCoin);
				LogSender.SaveIntentPayInfo(PayReason.COINS_PAY, m_shipConfig.Iitem.itemId, GameHelper.getLevel(m_shipConfig) + 1, 14, PayPos.SHIP, "");
                ItemManager.instance.AddItem(ItemID.SuperCoin, tempPci.priceInCoin);
                ItemManager.instance.UseItem(ItemID.SuperCoin, tempPci.priceInCoin);
                m_shipConfig.dealSuccess(DealReason.PAY, GameHelper.getLevel(m_shipConfig) + 1);
			}else {
				// If coins are short, the player is offered priceInLess SuperCoins; after a
				// successful purchase every held SuperCoin becomes coins and OnClickUpgrade runs
				// again, which either pays or prompts again.
				StoreItemModel tempStoreItem = StoreManager.instance.getStoreItemByItemIDCount((int)ItemID.SuperCoin, tempPci.priceInLess);
				string open_succ_title = "提 示";
				string open_succ_msg = "是否花费" + tempStoreItem.price + "购买" + tempStoreItem.desc;
				string open_succ_icon = tempStoreItem.iconConfirm;
				string btn_open_succ = "购 买";
				UIUniversalView.Show(open_succ_title, open_succ_msg, open_succ_icon, btn_open_succ, null, (bool isOK)=> {
					if (isOK) {
						LogSender.SaveIntentPayInfo(PayReason.COINS_PAY, m_shipConfig.Iitem.itemId, GameHelper.getLevel(m_shipConfig) + 1, 14, PayPos.SHIP, "");
						PaymentManager.instance.StartBuyItem(100,(int)ItemID.SuperCoin,tempPci.priceInLess,(bool param0,int param1,int param2)=> {
							if (param0) {
								int tempItemCount = ItemManager.instance.GetItem((int)ItemID.SuperCoin).Count;
								ItemManager.instance.UseItemWithoutLog((int)ItemID.SuperCoin, tempItemCount);
								GameDataManager.addVal(G_DataType.Coins, tempItemCount);
								UIUniversalView.Hide();
								OnClickUpgrade();
							}
						});
					}else {
						UIUniversalView.Hide();
					}
				}, false, false, -1);
			}
		}else {//跳到购买提示界面
			GameHelper.dealPay(m_shipConfig, DealReason.PAY,PayPosCustom.SHIP);
		}
	}

	/// <summary>
	/// Does the same conversion as the purchase callback, but retries only if using up the
	/// SuperCoins succeeds.
	/// </summary>
	private void OnPayResult(bool result, int param1, int param2) {
        if (result) {
			Item tempItem = ItemManager.instance.GetItem(ItemID.SuperCoin);
			int tempItemCount = tempItem.Count;
			if (ItemManager.instance.UseItemWithoutLog(tempItem.itemId, tempItemCount)) {
				GameDataManager.addVal(G_DataType.Coins, tempItemCount);
				OnClickUpgrade();
			}
		}
	}

	public void OnClickQuickUpgrade() {
		if(!m_shipConfig.isGet())
			return;// 没有激活，不能升级
		// Unlike OnClickUpgrade, this compares the item level directly and pays with the ad pay
		// reason.
		if(m_shipConfig.Iitem.Level >= m_shipConfig.getMaxLevel())
			return;
		GameHelper.dealPay(m_shipConfig,DealReason.AD_PAY,PayPosCustom.SHIP);
	}

	#endregion
	#region 测试
	[ContextMenu("test")]
	public void test() {
		// Loads ship item 1300 into the panel without opening it or setting a callback.
		init(GameHelper.getDataByItemID(ShipManager.instance, 1300) as ShipConfig,null);
	}
	#endregion
}
