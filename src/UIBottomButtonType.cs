public enum UIBottomButtonType
{
	/// <summary>
	/// Bottom button states: Normal is 0, Off 1, Equiped 2.
	/// </summary>
	Normal,
	Off,
	Equiped
}
