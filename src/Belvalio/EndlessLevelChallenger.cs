/*
 * Challenger for endless levels that always replaces items, using the golden-chest transformations
 * of the executing EndlessLevelChallenge.
 */
using fertilizer;
using fertilizer.context;
using fertilizer.util;
using System.Collections.Generic;

namespace Belvalio {
	public class EndlessLevelChallenger : DefaultChallenger {
		public EndlessLevelChallenger(IOccupantCreator occupantCreator, Provider<SelectedLevel> selectedLevel, IEpisodeList episodes, IRandomizer randomizer) : base(occupantCreator, selectedLevel, episodes, null, randomizer) {
		}

		private EndlessLevelChallenge EndlessLevelChallenge {
			// Null when the executing challenge is not an EndlessLevelChallenge, so
			// ItemTransformations requires that type.
			get { return executable as EndlessLevelChallenge; }
		}

		protected override List<ItemTransformation> ItemTransformations {
			get { return EndlessLevelChallenge.GoldenChestReplace; }
		}

		protected override bool Replace {
			get { return true; }
		}
	}
}
