/*
 * Wraps one engine Transform and forwards reads, writes and child queries to it. Parents and
 * children come back in new wrappers each time, so two wrappers of one transform are different
 * objects. Parents given as ITransform are unwrapped through RealTransform, and setting LossyScale
 * goes through SetWorldScale, since the engine's world scale is read-only.
 */
using System.Linq;
using UnityEngine;

namespace fertilizer.unity
{
	/// <summary>
	/// Wraps an engine transform behind ITransform.
	/// </summary>
	public class UnityTransform : ITransform
	{
		private readonly Transform transform;

		public UnityTransform(Transform transform)
		{
			this.transform = transform;
		}

		public Transform RealTransform { get { return transform; } }
		public GameObject GameObject { get { return transform.gameObject; } }
		public Vector3 Position { get { return transform.position; } set { transform.position = value; } }
		public Vector3 LocalPosition { get { return transform.localPosition; } set { transform.localPosition = value; } }
		public Quaternion Rotation { get { return transform.rotation; } set { transform.rotation = value; } }
		public Vector3 EulerAngles { get { return transform.eulerAngles; } set { transform.eulerAngles = value; } }
		public Vector3 LocalEulerAngles { get { return transform.localEulerAngles; } set { transform.localEulerAngles = value; } }
		public Quaternion LocalRotation { get { return transform.localRotation; } set { transform.localRotation = value; } }
		public Vector3 LocalScale { get { return transform.localScale; } set { transform.localScale = value; } }
		/// <summary>
		/// Setting divides by the parent's world scale per axis. For a parent at (2, 1, 0) and a
		/// value of (4, 3, 5), the local scale becomes (2, 3, 0), and an axis with zero parent
		/// scale gives 0.
		/// </summary>
		public Vector3 LossyScale { get { return transform.lossyScale; } set { transform.SetWorldScale(value); } }
		public Vector3 Forward { get { return transform.forward; } set { transform.forward = value; } }
		public Vector3 Up { get { return transform.up; } set { transform.up = value; } }

		public ITransform Parent
		{
			// A root transform gives null, not a wrapper.
			get { return transform.parent != null ? new UnityTransform(transform.parent) : null; }
			set { SetParent(value); }
		}

		/// <summary>
		/// Back to the parent's origin, unrotated and unscaled.
		/// </summary>
		public void ResetToIdentity()
		{
			transform.localPosition = Vector3.zero;
			transform.localRotation = Quaternion.identity;
			transform.localScale = Vector3.one;
		}

		public C Component<C>() where C : class { return transform.GetComponent<C>(); }
		public C ComponentInChildren<C>(bool includeInactive) { return transform.GetComponentInChildren<C>(includeInactive); }
		public C ComponentInParent<C>() where C : class { return transform.GetComponentInParent<C>(); }
		public void Rotate(Vector3 eulerAngle, Space relativeTo = Space.Self) { transform.Rotate(eulerAngle, relativeTo); }
		public void Rotate(Vector3 axis, float angle, Space relativeTo) { transform.Rotate(axis, angle, relativeTo); }
		public void LookAt(Vector3 vector3) { transform.LookAt(vector3); }
		public void SetParent(Transform parent) { transform.SetParent(parent); }
		public void SetParent(Transform parent, bool worldPositionStays) { transform.SetParent(parent, worldPositionStays); }
		/// <summary>
		/// With no flag the world position, rotation and scale are kept, as in the engine's own
		/// one-argument SetParent.
		/// </summary>
		public void SetParent(ITransform parent) { SetParent(parent, true); }
		/// <summary>
		/// A null parent moves the transform to the scene root.
		/// </summary>
		public void SetParent(ITransform parent, bool worldPositionStays) { transform.SetParent(parent != null ? parent.RealTransform : null, worldPositionStays); }

		public ITransform FindChild(string name)
		{
			var child = transform.Find(name);
			return child != null ? new UnityTransform(child) : null;
		}

		public void DestroyChildren()
		{
			// The engine destroys objects at the end of the frame, so ChildCount still counts
			// these children until then.
			foreach (Transform child in transform)
			{
				Object.Destroy(child.gameObject);
			}
		}

		public int ChildCount { get { return transform.childCount; } }

		public int ActiveChildCount
		{
			// Counts only the direct children whose own active flag is set, even when this
			// object's hierarchy is inactive.
			get { return transform.Cast<Transform>().Count(child => child.gameObject.activeSelf); }
		}

		/// <summary>
		/// The engine throws for an index outside 0 to ChildCount - 1.
		/// </summary>
		public ITransform GetChild(int index) { return new UnityTransform(transform.GetChild(index)); }

		public ITransform[] GetChildren()
		{
			return transform.Cast<Transform>().Select(child => (ITransform)new UnityTransform(child)).ToArray();
		}
	}
}
