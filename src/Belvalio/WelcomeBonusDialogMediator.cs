/*
 * Fills the bonus welcome dialog from its live event and runs a countdown. After the server time
 * resolves, a coroutine refreshes the remaining time every 0.1 seconds. It closes the dialog with
 * "OK" when time runs out or the event stops being active. Closing stops that coroutine first.
 */
using System;
using System.Collections;
using fertilizer.context;
using fertilizer.debug;
using fertilizer.network;
using fertilizer.unity;
using strange.extensions.promise.api;
using UnityEngine;
using UnityEngine.UI;

namespace Belvalio
{
	public class WelcomeBonusDialogMediator : WelcomeDialogMediator<WelcomeBonusDialog, IBonusLiveEvent>
	{
		[Inject] public IPromise<IServerTime> ServerTimePromise { get; set; }
		[Inject] public ICoroutineStarter CoroutineStarter { get; set; }

		private object timerRoutine;

		protected override void onPreOpen()
		{
			base.onPreOpen();
			var liveEvent = View.Event;
			View.Colors = liveEvent.DialogColor;
			View.Time.SetTimerActive(Lang, true);
			View.BonusImage.sprite = liveEvent.Icon;
			View.BottomButton.onClick.AddListener(() => close("OK"));
			View.BonusAmount.SetShadowAndOutline(liveEvent.OfferColor, liveEvent.Offer);

			foreach (Image lightning in View.Lightnings.GetComponentsInChildren<Image>())
			{
				lightning.color = liveEvent.LightningColor;
			}

			View.UpdateColors();
			// The timer starts only after the server time promise resolves. Until then, the timer
			// text is left as SetTimerActive set it.
			ServerTimePromise.Then(serverTime => timerRoutine = CoroutineStarter.Start(timeToEndRoutine(serverTime)));
		}


		private IEnumerator timeToEndRoutine(IServerTime serverTime)
		{
			var liveEvent = View.Event;
			var timing = liveEvent.Timing;
			TimeSpan timeToEnd = timing.GetTimeToEnd(serverTime.CurrentTime);
			// Both checks are needed: the dialog also closes if the event's status turns inactive
			// before its end time.
			while (timeToEnd > TimeSpan.Zero && liveEvent.GetStatus(serverTime.CurrentTime) == EventStatus.Active)
			{
				View.Time.UpdateTime(Lang, timeToEnd);
				yield return new UnityEngine.WaitForSeconds(.1f);
				timeToEnd = timing.GetTimeToEnd(serverTime.CurrentTime);
			}

			close("OK");
		}

		protected override void doClose()
		{
			// Stops the countdown before the base close runs, so the routine cannot call close
			// again afterward.
			CoroutineStarter.Stop(timerRoutine);
			timerRoutine = null;
			base.doClose();
		}
	}
}
