/*
 * The generic signal and command that open a welcome dialog with a live event and an int period.
 * The command copies both values onto the dialog when it is shown.
 */
using System;
using strange.extensions.command.impl;

namespace Belvalio
{
	public class WelcomeDialogSignal<E> : DialogSignal<E, int>, IWelcomeDialogSignal where E : LiveEvent
	{
		public Type EventType { get { return typeof(E);} }

		public void Dispatch(DialogOptions options, ILiveEvent liveEvent, int period)
		{
			// Casting to E throws if the event does not match this signal's type.
			base.Dispatch(options, (E)liveEvent, period);
		}
	}

	public class WelcomeDialogCommand<D, E> : DialogCommand<D, E, int> where D : IWelcomeDialog where E : LiveEvent
	{
		public WelcomeDialogCommand(DialogOptions options, E liveEvent, int period) : base(options, liveEvent, period)
		{
		}

		protected override void onShow(D dialog)
		{
			// Setting LiveEvent also triggers the dialog's event-specific recoloring.
			dialog.LiveEvent = payload;
			dialog.Period = payloadTwo;
		}
	}
}
