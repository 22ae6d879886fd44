/*
 * Shows the endless score as text; reading Score parses the text, which throws if it is not an
 * integer.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Belvalio {
	public class EndlessLevelChallengeView : ChallengeView {
		[SerializeField] private Text score;
		public int Score {
			get { return int.Parse(score.text); }
			set {
				score.text = value.ToString();
			}
		}
	}
}
