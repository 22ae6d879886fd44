/*
 * Holds endless-mode settings: golden-chest item transformations and a difficulty curve.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Belvalio {
	public class EndlessLevelChallenge : LevelChallenge, IEndlessLevelChallenge {
		[SerializeField] private List<ItemTransformation> goldenChestReplace;
		public List<ItemTransformation> GoldenChestReplace {
			get { return goldenChestReplace; }
		}

		[SerializeField] private AnimationCurve difficultyCurve;

		public float GetForceMultiplier(int levelsPlayed) {
			// Zero or negative counts give 1; otherwise the curve is read at the count, e.g. at
			// time 3 after three levels.
			return levelsPlayed > 0 ? difficultyCurve.Evaluate(levelsPlayed) : 1;
		}
	}
}
