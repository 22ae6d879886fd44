using UnityEngine;

namespace fertilizer.unity {
	/// <summary>
	/// Returns an integer defined by an int curve
	/// </summary>
	public interface IIntCurve {

		/// <summary>
		/// Evaluate the curve at the specified level.
		/// </summary>
		/// <returns>The evaluate.</returns>
		/// <param name="level">Level.</param>
		int Evaluate (int level);
	}
}
