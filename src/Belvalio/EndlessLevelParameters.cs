/*
 * Configures an endless level: it names the ender, balancer, start command and dice builder types
 * used for the run and passes the challenge to the base; its LevelStart hook does nothing.
 */
using System;
using fertilizer;
using fertilizer.analytics;

namespace Belvalio {
	public class EndlessLevelParameters : LevelParameters {
			public EndlessLevelParameters(IEndlessLevelChallenge challenge) : base(typeof(EndlessLevelEnder), typeof(EndlessLevelBalancer), challenge, 1, true) {
			}

		public override Type StartCommandType {
			get { return typeof(EndlessLevelStartCommand); }
		}

		public override Type DiceBuilderType {
			get { return typeof(EndlessLevelDiceBuilder); }
		}

		public override void LevelStart(IAnalytics analytics, LevelMeta level, IEpisodeList episodes, Player player) {
				
		}
	}
}
