/*
 * Contract exposing a single Refresh call for auto-sizing UI elements.
 */
using UnityEngine;

namespace fertilizer.ui {
	public interface IAutoElementSize {
		void Refresh();
	}
}
