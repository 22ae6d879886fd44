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
	}
}
