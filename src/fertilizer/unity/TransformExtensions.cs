using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace fertilizer.unity {
	public static class TransformExtensions {

		/// <summary>
		/// Sets the local scale that gives the transform this scale in the world.
		/// </summary>
		public static void SetWorldScale(this Transform transform, Vector3 worldScale) {
			var parentScale = transform.parent != null ? transform.parent.lossyScale : Vector3.one;
			transform.localScale = new Vector3(
				parentScale.x != 0 ? worldScale.x / parentScale.x : 0,
				parentScale.y != 0 ? worldScale.y / parentScale.y : 0,
				parentScale.z != 0 ? worldScale.z / parentScale.z : 0);
		}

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
