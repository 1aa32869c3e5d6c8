public enum MusicType
{
	/// <summary>
	/// Sound cues numbered 0 to 11 in order, with StartGame as the default.
	/// </summary>
	StartGame,
	ScrollLeft,
	ScrollRight,
	ScrollUp,
	ScrollDown,
	Hurt,
	GiftBag,
	Resurrect,
	Die,
	Upgrade,
	UpgradeMax,
	EnterRainbow
}
