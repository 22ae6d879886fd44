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
	}
}
