using System;

namespace Belvalio
{
	/// <summary>
	/// Shows the welcome dialog of a live event.
	/// </summary>
	public interface IWelcomeDispatcher
	{
		void Dispatch(ILiveEvent liveEvent, int period, Action onClose = null);
	}

	/// <summary>
	/// The welcome dialog of a live event in one of its periods.
	/// </summary>
	public interface IWelcomeDialog : IDialog
	{
		ILiveEvent LiveEvent { get; set; }
		int Period { get; set; }
	}

	public interface IWelcomeBonusDialog : IWelcomeDialog
	{
	}

	public interface IWelcomeMessageDialog : IWelcomeDialog
	{
	}

	/// <summary>
	/// The signal that opens the welcome dialog of one type of event.
	/// </summary>
	public interface IWelcomeDialogSignal
	{
		Type EventType { get; }

		void Dispatch(DialogOptions options, ILiveEvent liveEvent, int period);
	}
}
