/*
 * Drives the endless failure dialog: after the banner finishes rolling it fills in the scores and
 * only then wires the bottom button, which disables itself and exits.
 */
using fertilizer;
using fertilizer.sync;
using UnityEngine.Events;

namespace Belvalio {
	public class EndlessLevelFailDialogMediator : LevelEndDialogMediator<EndlessLevelFailDialog> {
		[Inject] public ILeanTween Tween { get; set; }
		
		protected override bool Win {
			get { return false; }
		}

		protected override void onOpen() {
			base.onOpen();

			View.Banner.Roll().Then(OnBannerRolled);
		}

		private void OnBannerRolled() {
			var player = Player.Data;
			View.Score = player.EndlessLevel.Score;
			// Shows 0 as best when no best record exists.
			View.HighScore = player.EndlessLevelBest != null ? player.EndlessLevelBest.Score : 0;

			View.BottomButton.onClick.AddListener(SaveAndExit);
		}

		private void SaveAndExit() {
			View.BottomButton.interactable = false;

			exit(true);
		}
	}
}
