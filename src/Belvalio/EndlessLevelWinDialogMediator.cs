/*
 * Drives the endless-level win dialog. On open the banner rolls, and once it finishes the buttons
 * become clickable and the score and best score are filled in. The bottom button saves and closes
 * with the default close sequence. Continue waits until the grid controller's count reaches zero,
 * clears the grid, destroys the graveyard's children, unloads the level and unused resources, then
 * closes without the default sequence and moves to the next endless level. Both paths disable the
 * buttons first, so a second tap cannot start another exit.
 */
using fertilizer;
using fertilizer.io;
using System.Collections;
using UnityEngine;

namespace Belvalio {

	public class EndlessLevelWinDialogMediator : LevelEndDialogMediator<EndlessLevelWinDialog> {

		/// <summary>
		/// Exposed to the base class through DefaultCloseSequence and set before each close to
		/// choose which close path runs.
		/// </summary>
		private bool defaultCloseSequence;

		[Inject]
		public ILeanTween Tween { get; set; }
		[Inject]
		public IEndlessLevelPicker LevelPicker { get; set; }
		[Inject]
		public IGridController GridController { get; set; }
		[Inject("~Graveyard")]
		public GameObject Graveyard { get; set; }
		[Inject]
		public IResourceManager ResourceManager { get; set; }

		protected override bool DefaultCloseSequence { get { return defaultCloseSequence; } }

		protected override void onOpen() {
			base.onOpen();
			View.Banner.Roll().Then(OnBannerRolled);
		}

		private void OnBannerRolled() {
			ActivateButtons(true);
			Player data = Player.Data;
			View.Score = data.EndlessLevel.Score;
			// Falls back to 0 when no best endless result has been recorded.
			View.HighScore = data.EndlessLevelBest != null ? data.EndlessLevelBest.Score : 0;
		}

		private void ActivateButtons(bool active) {
			View.BottomButton.interactable = active;
			View.ContinueButton.interactable = active;
			if (active) {
				View.ContinueButton.onClick.AddListener(Continue);
				View.BottomButton.onClick.AddListener(SaveAndExit);
			}
			else {
				View.ContinueButton.onClick.RemoveListener(Continue);
				View.BottomButton.onClick.RemoveListener(SaveAndExit);
			}
		}

		private void SaveAndExit() {
            ActivateButtons(false);
            defaultCloseSequence = true;
            exitEndlessLevel();
        }

        private void Continue() {
            ActivateButtons(false);
            StartCoroutine(ContinueRoutine());
        }

        private IEnumerator ContinueRoutine() {
            int count = GridController.Count();
            // Polls once per frame until the grid reports no items, and only then tears it down.
            while (count > 0) {
                count = GridController.Count();
                yield return null;
            }
            GridController.ClearGrid();
            foreach (Transform child in Graveyard.transform.GetChildren()) {
                Destroy(child.gameObject);
            }

            GameRecorder.Level.Unload();

            ResourceManager.UnloadUnused();

            defaultCloseSequence = false;

            exitEndlessLevel(closeContinue);
        }

		/// <summary>
		/// Saves the player before closing. Without a callback the plain close is used; otherwise
		/// the callback runs on close.
		/// </summary>
		protected void exitEndlessLevel(System.Action onClose = null) {
			Player.SaveNow();
			if (onClose == null)
				close();
			else
				close(onClose);
		}

		protected void closeContinue() {
			doClose();
			// The next level is picked from the player's current endless level data.
			ToNextLevel(LevelPicker.GetNext(Player.Data.EndlessLevel));
		}

		protected override bool Win { get { return true; } }
	}
}
