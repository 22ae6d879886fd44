/*
 * Opens the welcome dialog matching a live event's type, but only after meta settings and the
 * player have loaded and the player's total progress has reached the events level.
 */
using System;
using strange.extensions.promise.api;
using System.Collections.Generic;
using fertilizer.promise;

namespace Belvalio {
	public class WelcomeDispatcher : IWelcomeDispatcher {
		private IPromise<IMetaSettings> metaSettingsPromise;
		private IPromise<Player> player;

		private Dictionary<System.Type, IWelcomeDialogSignal> signals = new Dictionary<System.Type, IWelcomeDialogSignal>();

		public WelcomeDispatcher(IPromise<IMetaSettings> metaSettings, IPromise<Player> player, WelcomeBonusDialogSignal bonusSignal, WelcomeMessageDialogSignal messageSignal) {
			this.metaSettingsPromise = metaSettings;
			this.player = player;

			RegisterSignal(bonusSignal);
			RegisterSignal(messageSignal);
		}

		private void RegisterSignal(IWelcomeDialogSignal signal) {
			signals[signal.EventType] = signal;
		}

		public void Dispatch(ILiveEvent liveEvent, int period, Action onClose = null) {
			IMetaSettings metaSettings = null;

			PromiseUtil.ThenP(metaSettingsPromise, settings => {
				metaSettings = settings;
				return player;
			}).Then(player => {
				// E.g. total progress 12 with EventsLevel 10 opens the dialog; with 8 nothing is
				// dispatched and onClose is never passed on.
				if (player.Progression.TotalProgress >= metaSettings.EventsLevel) {
					var options = new DialogOptions(onClose);
					// Uses the exact runtime type; one without a registered signal throws
					// KeyNotFoundException.
					signals[liveEvent.GetType()].Dispatch(options, liveEvent, period);
				}
			});
		}
	}
}
