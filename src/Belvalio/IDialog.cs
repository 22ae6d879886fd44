/*
 * The contract of a dialog: Show and Hide take a stack flag and return promises, Open and Close
 * drive its state, which OnStateChange reports, and it exposes its canvas, layer, dimming, open
 * and close events and close button.
 */
using UnityEngine;
using strange.extensions.promise.api;
using fertilizer;
using UnityEngine.UI;
using UnityEngine.Events;

namespace Belvalio
{
	public interface IDialog
	{
		DialogState State { get; }

		bool ShowResources { get; }

		Sprite DialogButtonIcon { get; }

		string Title { get; set; }

		DialogOptions Options { get; set; }

		IPromise Show (bool fromStack);

		IPromise Hide (bool toStack);

		void Open ();

		IPromise Close (string action);

		/// <summary>
		/// Unlike Close, this returns no promise, so no caller can wait on the close.
		/// </summary>
		void CloseImmediately (string closeAction);

		bool DestroyOnClose { get; }

		int Layer { get; }

		Canvas Canvas { get; }

		CanvasGroup CanvasGroup { get; }

		bool IsOpen { get; }

		void SetLayer (bool top);

		UnityEvent OnOpen { get; }

		UnityEvent OnClose { get; }

		IBackgroundDimming BackgroundDimming { get; }

		Button CloseDialogButton { get; }

		event DialogStateChange OnStateChange;
	}
}
