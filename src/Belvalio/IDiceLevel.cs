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

		/// <summary>
		/// What the level-up to this level costs: basic and rare resources and gold.
		/// </summary>
		GameResources ResourceCost { get; }
		int GoldResourceCost { get; }
		int BasicResourceCost { get; }
		int RareResourceCost { get; }

		/// <summary>
		/// Reaching this level raises the die's skill level.
		/// </summary>
		bool EvolutionStep { get; }
	}

}
