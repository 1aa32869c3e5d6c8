public enum SkillTypeV2
{
	/// <summary>
	/// Skill kinds numbered 0 to 9; None is 0 and the default.
	/// </summary>
	None,
	SpeedUp,
	Fly,
	Magnet,
	GrowUp,
	ClearObstacle,
	Resurrect,
	DeathGoOn,
	ObstacleToGold,
	Shield
}
