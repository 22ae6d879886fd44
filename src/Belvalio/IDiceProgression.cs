using System.Collections.Generic;

namespace Belvalio
{
	/// <summary>
	/// Level and evolution tables for dice.
	/// </summary>
	public interface IDiceProgression
	{
		List<IDiceLevel> Levels { get; }

		List<IDiceEvolution> Evolutions { get; }

		/// <summary>
		/// Shards needed to move past the given evolution level.
		/// </summary>
		int GetShardsRequired (int currentEvolutionLevel);

		/// <summary>
		/// The levels that are evolution steps, in order.
		/// </summary>
		List<IDiceLevel> EvolveLevels { get; }

		/// <summary>
		/// The evolution steps reached at the given level.
		/// </summary>
		List<IDiceLevel> GetEvolvedLevels (int level);

		/// <summary>
		/// The skill level at the given level: the number of evolution steps reached, from 1.
		/// </summary>
		int GetSkillLevel (int level);

		/// <summary>
		/// The level of the last evolution step reached at the given level.
		/// </summary>
		int GetCurrentEvolutionLevel (int level);

		/// <summary>
		/// The level of the next evolution step after the given level.
		/// </summary>
		int GetNextEvolutionLevel (int level);
	}
}
