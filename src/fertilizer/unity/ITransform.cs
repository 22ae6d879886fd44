using UnityEngine;

namespace fertilizer.unity
{
	/// <summary>
	/// Wrapper for the unity Transform class
	/// </summary>
	public interface ITransform
	{

		/// <summary>
		/// Owning game object.
		/// </summary>
		GameObject GameObject { get; }

		/// <summary>
		/// Position of the transform component in the world space.
		/// </summary>
		Vector3 Position { get; set; }

		/// <summary>
		/// Position related to parent
		/// </summary>
		Vector3 LocalPosition { get; set; }

		/// <summary>
		/// Rotation of the object in the world
		/// </summary>
		Quaternion Rotation { get; set; }

		/// <summary>
		/// Euler angles related to the world
		/// </summary>
		Vector3 EulerAngles { get; set; }

		/// <summary>
		/// Euler angles related to the parent
		/// </summary>
		Vector3 LocalEulerAngles { get; set; }

		/// <summary>
		/// Parent of this child
		/// </summary>
		ITransform Parent { get; set; }

		Quaternion LocalRotation { get; set; }

		Vector3 LocalScale { get; set; }

		/// <summary>
		/// Exposed as settable, but the lossy scale is derived.
		/// </summary>
		Vector3 LossyScale { get; set; }

		/// <summary>
		/// Resets position, rotation and scale to identity.
		/// </summary>
		void ResetToIdentity ();

		C Component<C> () where C : class;

		C ComponentInChildren<C> (bool includeInactive);

		C ComponentInParent<C> () where C : class;

		void Rotate (Vector3 eulerAngle, Space relativeTo = Space.Self);

		void SetParent (UnityEngine.Transform transform);

		void SetParent (UnityEngine.Transform parent, bool worldPositionStays);

		void SetParent (ITransform transform);

		void SetParent (ITransform parent, bool worldPositionStays);

		ITransform FindChild (string name);

		/// <summary>
		/// Destroys all child objects.
		/// </summary>
		void DestroyChildren ();

		int ChildCount { get; }

		/// <summary>
		/// Counts only the children that are active.
		/// </summary>
		int ActiveChildCount { get; }

		ITransform GetChild (int index);

		ITransform[] GetChildren ();

		Vector3 Forward { get; set; }
		Vector3 Up { get; set; }

		/// <summary>
		/// Rotate transform to face given world point
		/// </summary>
		/// <param name="vector3">Vector3.</param>
		void LookAt (Vector3 vector3);

		void Rotate (Vector3 axis, float angle, Space relativeTo);

		/// <summary>
		/// The engine transform that this wrapper holds.
		/// </summary>
		UnityEngine.Transform RealTransform { get; }
	}
}
