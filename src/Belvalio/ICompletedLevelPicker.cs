/*
 * Picks a level index from a float level pool while taking a list of previous levels into account,
 * maps an index or a pick to its level meta, and signals readiness through a promise.
 */
using System.Collections.Generic;
using strange.extensions.promise.api;

namespace Belvalio
{
	public interface ICompletedLevelPicker
	{
		int GetLevel (float levelPool, List<int> previousLevels);

		LevelMeta GetLevelMeta (int levelIndex);

		LevelMeta GetLevelMeta (float levelPool, List<int> previousLevels);

		IPromise Ready { get; }
	}
}
