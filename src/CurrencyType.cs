public enum CurrencyType : int
{
	/// <summary>
	/// Names share values: Coin and Apple are 2, Diamond and Peach 1.
	/// </summary>
	Coin = 2,
	Diamond = 1,
	Melon = 0,
	Peach = 1,
	Apple = 2,
	RMB = 3
}
