using UnityEngine;

namespace fertilizer.unity {
	/// <summary>
	/// Wrapper for the unity Camera class
	/// </summary>
	public interface ICamera {

		/// <summary>
		/// Defines which layers are visible for this camera
		/// </summary>
		/// <value>The culling mask.</value>
		int CullingMask {get; set;}

		/// <summary>
		/// Defines the order of the rendering
		/// </summary>
		/// <value>The depth.</value>
		float Depth {get; set;}

		/// <summary>
		/// The z value of screenPoint is the distance from the camera.
		/// </summary>
		Vector3 ScreenToWorldPoint (Vector3 screenPoint);
		Vector3 WorldToScreenPoint (Vector3 worldPoint);

		Ray ScreenPointToRay (Vector3 position);

		/// <summary>
		/// The engine camera that this wrapper holds.
		/// </summary>
		Camera Camera { get; }

		ITransform Transform { get; }
	}
}
