/*
 * Keeps the level state that lasts between scenes in one shared object. SelectLevel replaces the
 * selection and passes it to LevelChange's listeners, while SetCompletedLevel and SetOpenedLevel
 * keep the outcome until ClearLevels drops it. GoToNext chains these calls. LevelEnergyCost reads
 * the current selection, so SelectLevel must have run before it is read.
 */
using System.Collections.Generic;
using System.Linq;

namespace Belvalio
{
	/// <summary>
	/// Keeps the selected, completed and opened levels between the scenes; a selected level's
	/// energy cost is its own or its episode's, changed by the energy cost modifiers.
	/// </summary>
	public class MetaRecorder : IMetaRecorder
	{
		/// <summary>
		/// Modifiers apply in list order, each to the previous one's result. Callers add and remove
		/// them through EnergyCostModifiers.
		/// </summary>
		private readonly List<IEnergyCostModifier> energyCostModifiers = new List<IEnergyCostModifier>();
		private readonly List<IResourceLootModifier> resourceLootModifiers = new List<IResourceLootModifier>();
		private readonly SelectLevelEvent levelChange = new SelectLevelEvent();

		[Inject] public IEpisodeList Episodes { get; set; }

		public bool EnteringLevel { get; set; }
		public LevelType TypeOfLastLevel { get; set; }
		public LevelResult ResultOfLastLevel { get; set; }
		public SelectedLevel SelectedLevel { get; private set; }
		public CompletedLevel CompletedLevel { get; private set; }
		public OpenedLevel OpenedLevel { get; private set; }
		public List<IEnergyCostModifier> EnergyCostModifiers { get { return energyCostModifiers; } }
		public List<IResourceLootModifier> ResourceLootModifiers { get { return resourceLootModifiers; } }
		public SelectLevelEvent LevelChange { get { return levelChange; } }
		public int MetaSceneVisitedCount { get; private set; }

		public ILevelParameters LevelParameters
		{
			get { return SelectedLevel != null ? SelectedLevel.Parameters : null; }
		}

		public int LevelEnergyCost
		{
			get
			{
				// The selection's own episode wins. Otherwise the first listed episode containing
				// the level is used, or null when none does.
				var episode = SelectedLevel.Episode ?? Episodes.Episodes.FirstOrDefault(e => e.Contains(SelectedLevel.LevelMeta));
				// A negative cost, such as SelectLevel's default of -1, means "use the episode's
				// cost", and with no episode the base is 0. Example: cost -1, episode cost 5 and
				// one BonusLiveEvent with modifier 1.5 give CeilToInt(7.5) = 8.
				var cost = SelectedLevel.EnergyCost >= 0 ? SelectedLevel.EnergyCost : episode != null ? episode.EnergyCost : 0;
				return energyCostModifiers.Aggregate(cost, (total, modifier) => modifier.Modify(total));
			}
		}

		public void SelectLevel(LevelMeta levelMeta, ILevelParameters parameters = null, int energyCost = -1, IEpisode ep = null)
		{
			SelectedLevel = new SelectedLevel(levelMeta, parameters, energyCost, ep);
			levelChange.Invoke(SelectedLevel);
		}

		public void SetCompletedLevel(LevelMeta completed)
		{
			CompletedLevel = new CompletedLevel { LevelMeta = completed };
		}

		public void SetOpenedLevel(LevelMeta opened)
		{
			OpenedLevel = new OpenedLevel { LevelMeta = opened };
		}

		public void MetaSceneVisited()
		{
			MetaSceneVisitedCount++;
		}

		public void ClearLevels()
		{
			CompletedLevel = null;
			OpenedLevel = null;
		}

		/// <summary>
		/// Records the level as completed and selects the one after it, with the same parameters.
		/// </summary>
		public void GoToNext(Progression progression, LevelMeta level, bool completedFirstTime)
		{
			SetCompletedLevel(level);
			if (completedFirstTime)
			{
				SetOpenedLevel(Episodes.Next(level));
			}
			// LevelParameters is read before SelectLevel replaces SelectedLevel, so the next level
			// keeps the old parameters. Its energy cost and episode go back to the defaults.
			SelectLevel(Episodes.Next(level), LevelParameters);
		}
	}
}
