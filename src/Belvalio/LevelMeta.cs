using Pathfinding.Serialization.JsonFx;

namespace Belvalio
{
	/// <summary>
	/// A level of the episodes: its index over all episodes, how strong its monsters are, and
	/// whether it is a boss level or one that the time machine skips.
	/// </summary>
	public class LevelMeta
	{
		[JsonName("globalIndex")] public int GlobalIndex { get; set; }
		[JsonName("skipTimeMachine")] public bool SkipTimeMachine { get; set; }
		[JsonName("bossLevel")] public bool BossLevel { get; set; }
		[JsonName("forceMultiplier")] public float ForceMultiplier { get; set; }

		/// <summary>
		/// Lets go of what the level loaded; a level of the data loads nothing of its own.
		/// </summary>
		public void Unload()
		{
		}
	}
}
