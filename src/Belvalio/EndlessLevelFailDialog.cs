/*
 * Endless-mode failure dialog showing a rolling banner, the run score and the best score; reading
 * either score parses its text.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Belvalio {
	public class EndlessLevelFailDialog : LevelEndDialog, IEndlessLevelFailDialog {
		[SerializeField] private RollingBanner banner;
		public IRollingBanner Banner {
			get { return banner; }
		}

		[SerializeField] private Text score;

		public int HighScore {
			get { return int.Parse(highScore.text); }
			set {
				highScore.text = value.ToString();
				// Refreshed after each text change so the element's size follows the new text.
				highScore.GetComponent<fertilizer.ui.AutoElementSize>().Refresh();
			}
		}
		[SerializeField] private Text highScore;

		public int Score {
			get { return int.Parse(score.text); }
			set {
				score.text = value.ToString();
				score.GetComponent<fertilizer.ui.AutoElementSize>().Refresh();
			}
		}
	}
}
