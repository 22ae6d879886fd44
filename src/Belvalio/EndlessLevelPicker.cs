/*
 * Chooses the next endless level from levels that are neither boss levels nor marked
 * SkipTimeMachine.
 */
using fertilizer.util;
using System.Linq;
using System.Collections.Generic;

namespace Belvalio {
	public class EndlessLevelPicker : IEndlessLevelPicker {
		private readonly IEpisodeList episodes;

		public EndlessLevelPicker(IEpisodeList episodes) {
			this.episodes = episodes;
		}
		
		public LevelMeta GetNext(EndlessLevelProgress progress) {
			List<LevelMeta> levels = episodes.Levels().Where(l => !l.SkipTimeMachine && !l.BossLevel).ToList();
			// Without a checkpoint and with levels played, the last played level is chosen again.
			if (!progress.Checkpoint && Is.NotEmpty(progress.LevelsPlayed)) {
				return levels.Find(l => l.GlobalIndex == progress.LevelsPlayed.Last());
			}

			// Unplayed levels are preferred: with indices 1–3 and 1, 2 played, only 3 remains;
			// once all are played, any eligible level can be drawn.
			if (levels.Exists(l => !progress.LevelsPlayed.Contains(l.GlobalIndex))) {
				levels = levels.Where(l => !progress.LevelsPlayed.Contains(l.GlobalIndex)).ToList();
			}

			return levels.RandomOrDefault();
		}
	}
}
