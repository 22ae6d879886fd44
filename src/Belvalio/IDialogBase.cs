/*
 * The visual parts of a dialog frame: frame, fill and banner images, title text, close and bottom
 * buttons, show and hide effects, and calls to reparent it or switch it on or off.
 */
using fertilizer.unity;
using strange.extensions.mediation.api;
using UnityEngine;
using UnityEngine.UI;

namespace Belvalio
{
	public interface IDialogBase
	{
		Image Frame { get; }

		Image Fill { get; }

		Image Banner { get; }

		Text TitleText { get; }

		Button CloseButton { get; }

		Button BottomButton { get; }

		Image BottomButtonImage { get; }

		Text BottomButtonText { get; }

		Effect HideEffect { get; }

		Effect ShowEffect { get; }

		void SetParent (Transform parent);

		void SetActive (bool active);
	}
}
