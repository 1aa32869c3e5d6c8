public enum TypeActivity
{
	/// <summary>
	/// Activity kinds: Fish is 0, Shoot 1, and Run is set to 2.
	/// </summary>
	Fish,
	Shoot,
	Run = 2
}
