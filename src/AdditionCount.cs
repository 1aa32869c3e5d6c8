/*
 * Plain data holder for bonus values, with no logic of its own. Most stats have both a Rate field
 * and a Numic field, for example coinAddRateValue and coinAddNumicValue. Bullet settings,
 * auto-shoot, luck and a list of skill-special strings sit alongside them. Float, int and bool
 * fields start at their defaults of zero or false, except bulletType and bulletEffect, which start
 * at -1.
 */
using System.Collections.Generic;

public class AdditionCount
{
    public float propTimeRateValue;
    public float cdTimeRateValue;
    public float scoreAddRateValue;
    public float coinAddRateValue;
    public float skillDurationTimeRateValue;
    public float skillCDTimeRateValue;

    public float dropAddRateValue;
    public float bossHurtRateValue;
    public float rewardRateValue;
    public float letteryRateValue;
    public float privilegeRateValue;
    public float resurrectionRateValue;
    //鱼额外加注值
    public float fishCostCoinValue;
	//子弹加速，子弹数量,子弹角度，子弹类型，子弹特效ID，子弹间隔时间，子弹狂躁时间
	public float bulletSpeeds;
	public float bulletNumbers;
	public float bulletAngles;
	/// <summary>
	/// These two start at -1 rather than 0, so readers comparing against zero will not match a
	/// fresh instance.
	/// </summary>
	public int bulletType = -1;
	public int bulletEffect = -1;
    public float bulletInterval;
    public float bulletCrazy;
	public float critAddRateValue;
	public bool autoShoot;
	public int luckyAdd;
    public float hitAddRateValue;
    public float dropProbalityAddRateValue;

    //各属性加注值---------动态值
    public float attackRateValue;
    public float attackDistanceRateValue;
    public float attackSpeedRateValue;
    /// <summary>
    /// Created with the instance, so a new AdditionCount never holds a null list.
    /// </summary>
    public List<string> listSkillSpecial = new List<string>();

//--------------------------------------------数值相乘的几种状态----数学、文本
    public float attackNumicValue;
    public float attackDistanceNumicValue;
    public float attackSpeedNumciValue;
    public float propTimeNumicValue;
    public float cdTimeNumicValue;
    public float scoreAddNumicValue;
    public float coinAddNumicValue;
    public float skillDurationTimeNumicValue;
    public float skillCDTimeNumicValue;
    public float bossHurtNumicValue;
    public float rewardNumicValue;
    public float letteryNumicValue;
    public float privilegeNumicValue;
    public float resurrectionNumicValue;
    public float dropPrabalityAddNumicValue;
    public float dropAddNumicValue;
    public float hitAddNumicValue;
}
