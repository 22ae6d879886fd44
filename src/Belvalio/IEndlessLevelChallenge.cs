using System.Collections.Generic;

namespace Belvalio
{
	/// <summary>
	/// The challenge of an endless run: its difficulty grows with the levels played.
	/// </summary>
	public interface IEndlessLevelChallenge : ILevelChallenge
	{
		List<ItemTransformation> GoldenChestReplace { get; }

		float GetForceMultiplier(int levelsPlayed);
	}

	public interface IEndlessLevelFeature : fertilizer.livefeature.ILiveFeature
	{
		ILevelChallenge Challenge { get; }
	}

	public interface IEndlessLevelPicker
	{
		/// <summary>
		/// The level that the run plays next.
		/// </summary>
		LevelMeta GetNext(EndlessLevelProgress progress);
	}

	public interface IEndlessLevelButton
	{
		UnityEngine.UI.Button Button { get; }
	}
}
