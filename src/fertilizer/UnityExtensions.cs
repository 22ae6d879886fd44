using System.Collections.Generic;
using System.Linq;
using fertilizer.unity;
using UnityEngine;

namespace fertilizer {
	/// <summary>
	/// Helpers on the engine's transforms and components.
	/// </summary>
	public static class UnityExtensions {

		/// <summary>
		/// Back to the parent's origin, unrotated and unscaled.
		/// </summary>
		public static void ResetToIdentity(this Transform transform) {
			new UnityTransform(transform).ResetToIdentity();
		}

		public static float GetWidth(this RectTransform transform) {
			return transform.rect.width;
		}

		/// <summary>
		/// The first component of the type below the component's object, not on the object itself.
		/// </summary>
		public static C GetComponentInChildrenOnly<C>(this Component component) where C : Component {
			return component.GetComponentsInChildren<C>(true).FirstOrDefault(c => c.gameObject != component.gameObject);
		}

		public static List<Transform> GetChildren(this Transform transform) {
			return transform.Cast<Transform>().ToList();
		}
	}
}
