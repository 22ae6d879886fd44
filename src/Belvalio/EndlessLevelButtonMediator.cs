/*
 * Starts an endless level when the view's button is clicked: it locks the button, gives a new run
 * its dice, records the chosen level and level type in the meta recorder, then loads the loading
 * screen.
 */
using fertilizer.sync;
using fertilizer.unity;
using System.Collections.Generic;
using UnityEngine.Events;

namespace Belvalio {
	public class EndlessLevelButtonMediator : ViewMediator<EndlessLevelButton> {
		
		[Inject] public ShowSagaMapSignal SagaMapShown { get; set; }
		[Inject] public IMetaRecorder MetaRecorder { get; set; }
		[Inject] public IEndlessLevelPicker LevelPicker { get; set; }
		[Inject] public IUnityLevelLoader LevelLoader { get; set; }
		[Inject] public ISyncable<Player> Player { get; set; }
		[Inject] public List<IDiceView> Dice { get; set; }
		[Inject] public IEndlessLevelChallenge LevelChallenge { get; set; }
		
		public override void OnRegister() {
			base.OnRegister();

			View.Button.onClick.AddListener(PlayEndlessLevel);
		}

		private void PlayEndlessLevel() {
			var player = Player.Data;

			// Disabled first so repeated clicks cannot start a second load.
			View.Button.interactable = false;

			// Only a run that has not started takes the currently selected dice; a run in progress
			// keeps the dice it began with.
			if (!player.EndlessLevel.Started) {
				player.EndlessLevel.DiceInUse.AddRange(player.Selected);
			}

			MetaRecorder.SelectLevel(LevelPicker.GetNext(player.EndlessLevel), new EndlessLevelParameters(LevelChallenge));
			MetaRecorder.ClearLevels();

			MetaRecorder.EnteringLevel = true;
			MetaRecorder.TypeOfLastLevel = LevelType.Endless;
			MetaRecorder.ResultOfLastLevel = LevelResult.Lost;

			LevelLoader.Load("LoadingScreen", false);
		}

		public override void OnEnabled() {
			base.OnEnabled();

			StopAllCoroutines();
		}
	}
}
