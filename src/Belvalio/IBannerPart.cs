/*
 * A banner view piece with an anchored position, a size and a duration; Roll returns a promise for
 * the roll.
 */
using strange.extensions.mediation.api;
using fertilizer.unity;
using UnityEngine;
using strange.extensions.promise.api;

namespace Belvalio
{
	public interface IBannerPart : IComponent, IView
	{
		Vector2 AnchoredPosition { get; }

		Vector2 Size { get; }

		float Duration { get; }

		IPromise Roll ();
	}
}
