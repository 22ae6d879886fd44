/*
 * Restores an endless run when its level scene starts: it begins the run if needed, brings health,
 * skill charges and locks in line with the saved progress, records the level as played or counts a
 * restart, then saves the player.
 */
using fertilizer.sync;

namespace Belvalio {
	public class EndlessLevelStartCommand : LevelSceneStartCommand {
		[Inject] public IHealthBar HealthBar { get; set; }
		[Inject] public IBattleRules BattleRules { get; set; }
		[Inject] public SkillChargedSignal SkillCharged { get; set; }
		
		public override void Execute() {
			base.Execute();

			var player = Player.Data;
			EndlessLevelProgress progress = player.EndlessLevel;

			if (!progress.Started) {
				progress.Start(BattleRules.StartHealth, GameRecorder.Locks);
			}

			if(HealthBar.Health != progress.Health) {
				// Passes the difference between bar and saved health, e.g. bar 10 and saved 6
				// gives Modify(4).
				HealthBar.Modify(HealthBar.Health - progress.Health);
				HealthBar.UpdateHealth();
			}

			ChargeSkill(BasicResource.Magic, progress.ChargeMagic);
			ChargeSkill(BasicResource.Power, progress.ChargePower);
			ChargeSkill(BasicResource.Luck, progress.ChargeLuck);

			if (GameRecorder.Locks != progress.Locks) {
				GameRecorder.UseLocks(GameRecorder.Locks - progress.Locks, true);
			}

			// A checkpoint or a new run records this level as played; otherwise the level counts
			// as a restart. Clearing the checkpoint afterwards keeps the picker on this level
			// until the ender sets it again.
			if (progress.Checkpoint || !progress.Started) {
				progress.Play(GameRecorder.Level.GlobalIndex);
			} else {
				progress.Restarts++;
			}

			progress.Checkpoint = false;
			
			Player.SaveNow();
		}
		
		private void ChargeSkill(BasicResource type, int charge) {
			if (charge > 0) {
				SkillCharged.Dispatch(GameRecorder.Dice.Find(d => d.Type == type), true, charge);
			}
		}
	}
}
