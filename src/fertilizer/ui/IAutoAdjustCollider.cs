/*
 * Contract for collider adjustment: an Adjust call returning a bool, plus a settable update mode.
 */
using UnityEngine;

namespace fertilizer.ui {
	public interface IAutoAdjustCollider {
		bool Adjust();
		AutoAdjustCollider.AdjustMode UpdateMode { get; set; }
	}
}
