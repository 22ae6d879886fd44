namespace Belvalio
{
	/// <summary>
	/// Where a die is in a roll.
	/// </summary>
	public enum DiceState
	{
		Idle,
		Rolling,
		Rolled,
		Locked,
		Used
	}

	/// <summary>
	/// The lock that keeps a die's result for the next roll.
	/// </summary>
	public interface IDiceLock
	{
	}
}
