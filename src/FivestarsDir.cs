public enum FivestarsDir
{
	/// <summary>
	/// Two layout directions for star display; Horizontally is 0 and the default.
	/// </summary>
	Horizontally,
	Vertically
}
