/*
 * Shows the running endless score in the level's challenge view: the stored run score plus
 * monsters killed so far in this level.
 */
using fertilizer.sync;
using fertilizer.analytics;

namespace Belvalio {
	public class EndlessLevelChallengeMediator : ViewMediator<EndlessLevelChallengeView> {
		[Inject] public ISyncable<Player> Player { get; set; }
		[Inject] public OccupantDestroyedSignal OccupantDestroyed { get; set; }
		[Inject] public IGameRecorder GameRecorder { get; set; }

		private int monstersKilled = 0;
		
		public override void OnRegister() {
			base.OnRegister();
			
			OccupantDestroyed.AddListener(occ => {
				// Monsters flagged IgnoreLevelEnd do not count; e.g. stored score 40 and 3 kills
				// shows 43.
				if (occ is IMonsterView && !(occ as IMonsterView).IgnoreLevelEnd) {
					monstersKilled++;
					UpdateScore(monstersKilled);
				}
			});

			UpdateScore(0);
		}

		private void UpdateScore(int addScore) {
			View.Score = Player.Data.EndlessLevel.Score + addScore;
		}
	}
}
