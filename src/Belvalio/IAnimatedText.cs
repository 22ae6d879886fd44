/*
 * A Unity view component for text: callers set its value, color and background, read its show
 * effect and RectTransform, and read or set an Animating flag.
 */
using UnityEngine;
using fertilizer.unity;
using strange.extensions.mediation.api;

namespace Belvalio
{
	public interface IAnimatedText : IComponent, IView
	{
		IEffect ShowEffect { get; }

		string Value { get; set; }

		Color Color { get; set; }

		bool Animating { get; set; }

		void SetBackground (Sprite background);

		RectTransform RectTransform { get; }
	}
}
