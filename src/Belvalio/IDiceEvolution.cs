namespace Belvalio
{
	/// <summary>
	/// One evolution step, which scales attack, defence and health.
	/// </summary>
	public interface IDiceEvolution
	{
		/// <summary>
		/// Evolution level this step stands for.
		/// </summary>
		int Level { get; }

		float AttackMultiplier { get; }

		float DefenceMultiplier { get; }

		float HealthMultiplier { get; }

		/// <summary>
		/// How many dice shards are required to reach this level.
		/// </summary>
		/// <value>The shard cost.</value>
		int ShardCost { get; }
	}
}
