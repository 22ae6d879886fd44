/*
 * Ends an endless level by saving the battle state into the run's progress so the next start can
 * restore it. Roll and monster-kill counts are collected from signals during the level and added
 * to the run totals at the end. A loss that sets a new best copies the run into the best record
 * and resets the run; a win marks a checkpoint so the next start moves on to a new level.
 */
using fertilizer.analytics;
using fertilizer.network;
using fertilizer.sync;

namespace Belvalio {
	public class EndlessLevelEnder : LevelEnder, IEndlessLevelEnder {
		private readonly SkillChargeIndicators skillChargeIndicators;
		private int rolls = 0;
		private int monstersKilled = 0;

		public EndlessLevelEnder(OccupantDestroyedSignal occupantDestroyed, RollEndSignal rollEnd, SkillChargeIndicators skillChargeIndicators, IEpisodeList episodeList, ISyncable<Player> player, IGameRecorder gameRecorder, IMetaRecorder metaRecorder, IGridController gridController, IHealthBar healthBar, EndlessLevelWinSignal levelWin, EndlessLevelFailSignal levelFail, IAnalytics analytics, IServerTime time) : base(episodeList, player, gameRecorder, metaRecorder, gridController, healthBar, levelWin, levelFail, analytics, time) {
			this.skillChargeIndicators = skillChargeIndicators;

			rollEnd.AddListener((dice) => {
				rolls++;
			});

			occupantDestroyed.AddListener(occ => {
				if(occ is IMonsterView && !(occ as IMonsterView).IgnoreLevelEnd) {
					monstersKilled ++;
				}
			});
		}

		public override void EndLevel(bool win) {
			EndlessLevelProgress progress = player.Data.EndlessLevel;

			progress.Health = healthBar.Health;
			progress.Locks = gameRecorder.Locks;
			progress.ChargeMagic = skillChargeIndicators.Magic.Value;
			progress.ChargePower = skillChargeIndicators.Power.Value;
			progress.ChargeLuck = skillChargeIndicators.Luck.Value;
			progress.Rolls += rolls;
			progress.MonstersKilled += monstersKilled;

			// A loss with no best run yet, or with a run ranked above the best by the progress
			// comparison, becomes the new best; other losses leave the run as it is.
			if(!win && (!player.Data.EndlessLevelBest.Started || progress > player.Data.EndlessLevelBest)) {
				player.Data.EndlessLevelBest.Copy(progress);
				progress.Reset();
			}

			if (win) {
				progress.Checkpoint = true;
			}
			
			DispatchDialogSignal(win);
		}

		protected override void FailureAnalytics() {
		}

		protected override void WinAnalytics(bool completedFirstTime) {
		}
	}
}
