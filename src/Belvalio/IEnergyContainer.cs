/*
 * Specifies an energy display that is a highlightable component, with a settable time string and
 * setters for current and maximum energy.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using fertilizer.io;
using strange.extensions.promise.api;
using fertilizer.unity;

namespace Belvalio {
	public interface IEnergyContainer : IHighlightable, IComponent {
		string Time { get; set; }
		void SetEnergy(int newValue);
		void SetMax(int @newMax);
		void SetValues(int newCurrent, int newMax);
		void ShootParticles();
		/// <summary>
		/// Only the animated max increase and the visibility change return promises, so only these
		/// can be chained; the setters return nothing.
		/// </summary>
		IPromise AnimateMaxIncrease(int newMax, Vector3 from, float delay);
		IPromise SetVisibility(bool visibility, bool instant);
	}
}
