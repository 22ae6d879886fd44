/*
 * A Unity view component that takes element sprites, exposes its RectTransform and lets callers
 * switch the ability on or off.
 */
using fertilizer.unity;
using strange.extensions.mediation.api;
using UnityEngine;

namespace Belvalio
{
	public interface IAbilityContainer : IComponent, IView
	{
		void AddElement(Sprite element);
		RectTransform RectTransform { get; }
		bool AbilityEnabled { get; set; }
	}
}
