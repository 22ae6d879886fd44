namespace Belvalio
{
	/// <summary>
	/// Stats and upgrade costs for one die level.
	/// </summary>
	public interface IDiceLevel
	{
		int Level { get; }

		int Defence { get; }

		int Attack { get; }

		int Health { get; }

		int GoldCost { get; }

		/// <summary>
		/// The most diamonds this level can cost.
		/// </summary>
		int MaxDiamondCost { get; }
	}

}
