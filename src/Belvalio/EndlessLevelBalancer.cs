/*
 * Scales enemy strength in endless runs by the number of levels already played in the run.
 */
using fertilizer.sync;
using System.Collections.Generic;
using UnityEngine;
using fertilizer;

namespace Belvalio {
	public class EndlessLevelBalancer : LevelBalancer {
		private readonly IEndlessLevelChallenge levelChallenge;
		private readonly ISyncable<Player> player;

		public EndlessLevelBalancer(IBattleRules battleRules, IInGameSettings ingameSettings, ILevelChallenge levelChallenge, ISyncable<Player> player) : base(battleRules, ingameSettings) {
			this.levelChallenge = levelChallenge as IEndlessLevelChallenge;
			this.player = player;
		}

		public override void Balance(int levelStrength, List<OccupantInformation> occupants) {
			// The multiplier comes from the challenge's difficulty curve; levelStrength is not
			// used, and PlayerStrength times the multiplier is rounded up, e.g. 7 × 1.5 = 10.5
			// becomes 11.
			float multiplier = levelChallenge.GetForceMultiplier(player.Data.EndlessLevel.LevelsPlayed.Count);
			base.Balance(Mathf.CeilToInt(PlayerStrength * multiplier), occupants);
		}
	}
}
