/*
 * A Unity view component for a challenge that exposes its RectTransform.
 */
using fertilizer.unity;
using strange.extensions.mediation.api;
using UnityEngine;

namespace Belvalio
{
	public interface IChallengeView : IComponent, IView
	{
		RectTransform RectTransform { get; }
	}
}
