/*
 * Declares a spline with settable tension, control points that are set, and a readable Points
 * array.
 */
using UnityEngine;

namespace fertilizer.geom {

	public interface ICardinalSpline {

		float Tension { get; set; }

		Vector3[] Points { get; }

		void SetControlPoints(params Vector3[] cps);
	}
}
