public enum PageID
{
	/// <summary>
	/// Page ids start at 2, then 4 to 13, then 15 to 23; 3 and 14 are unused.
	/// </summary>
	选人界面 = 2,
	宠物界面 = 4,
	坐骑界面,
	变身界面,
	选关界面,
	关前推送界面,
	结算推送界面,
	升级界面,
	游戏中升级界面,
	商店界面,
	十连抽界面,
	VIP界面 = 15,
	运行界面,
	死亡复活界面,
	提升能力界面,
	待机界面,
	关卡描述界面,
	关卡结算界面,
	翻牌界面,
	PK赛界面
}
