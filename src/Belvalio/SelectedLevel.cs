using UnityEngine.Events;

namespace Belvalio
{
	/// <summary>
	/// The level that the player chose to play, with its parameters, energy cost and episode.
	/// </summary>
	public class SelectedLevel
	{
		public SelectedLevel(LevelMeta levelMeta, ILevelParameters parameters, int energyCost, IEpisode episode)
		{
			LevelMeta = levelMeta;
			Parameters = parameters;
			EnergyCost = energyCost;
			Episode = episode;
		}

		public LevelMeta LevelMeta { get; private set; }
		public ILevelParameters Parameters { get; private set; }
		public int EnergyCost { get; private set; }
		public IEpisode Episode { get; private set; }
	}

	/// <summary>
	/// The level that the player completed last.
	/// </summary>
	public class CompletedLevel
	{
		public LevelMeta LevelMeta { get; set; }
	}

	/// <summary>
	/// The level that was opened last.
	/// </summary>
	public class OpenedLevel
	{
		public LevelMeta LevelMeta { get; set; }
	}

	/// <summary>
	/// Raised with the newly selected level.
	/// </summary>
	public class SelectLevelEvent : UnityEvent<SelectedLevel>
	{
	}

	public enum LevelType
	{
		Saga,
		Endless
	}

	public enum LevelResult
	{
		Won,
		Lost
	}
}
