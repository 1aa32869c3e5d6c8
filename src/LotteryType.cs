public enum LotteryType : int
{
	/// <summary>
	/// Magnet 1, Shield 2, RideShark 3, Coin 20, Diamond 21, Debris1–Debris10 4–13.
	/// </summary>
	Magnet = 1,
	Shield,
	RideShark,
	Coin = 20,
	Diamond,
	Debris1 = 4,
	Debris2,
	Debris3,
	Debris4,
	Debris5,
	Debris6,
	Debris7,
	Debris8,
	Debris9,
	Debris10
}
