/*
 * A Unity view holding an array of dice views that are set by index, a dice plane and a call to
 * clear placeholders.
 */
using fertilizer.unity;
using strange.extensions.mediation.api;
using UnityEngine;

namespace Belvalio
{
	public interface IDiceContainer : IComponent, IView
	{
		IDiceView[] Dice { get; }

		void SetDice (int index, IDiceView diceObject);

		IHasPlane DicePlane { get; }

		void ClearPlaceholders ();
	}
}
