/*
 * A Unity view that is shown for a given dialog, told whether that dialog came from the stack and
 * which color to use, and hidden again per dialog; it reports whether it is visible and its color.
 */
using fertilizer;
using strange.extensions.mediation.api;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using fertilizer.unity;

namespace Belvalio
{
	public interface IBackgroundDimming : IComponent, IView
	{
		bool IsVisible { get; }

		void Show (IDialog dialog, bool fromStack, OverridingColor color);

		void Hide (IDialog dialog);

		Color Color { get; }
	}
}
