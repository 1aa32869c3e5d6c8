public enum TypeFishBuySell
{
	/// <summary>
	/// Trade direction for fish: Buy is 0 and Sell is 1.
	/// </summary>
	Buy,
	Sell
}
