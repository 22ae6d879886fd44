using UnityEngine;
using strange.extensions.mediation.impl;

namespace fertilizer.unity
{
	/// <summary>
	/// A view whose engine object is reached through IComponent.
	/// </summary>
	public class UnityComponent : View, IComponent
	{
		private ChildCache children;

		/// <summary>
		/// The children found by their path under this object.
		/// </summary>
		public IChildCache Children
		{
			get { return children ?? (children = new ChildCache(transform)); }
		}

		public ITransform Transform { get { return new UnityTransform(transform); } }
		public string Name { get { return name; } }
		public GameObject GameObject { get { return gameObject; } }

		public void SetGameObjectActive(bool active) { gameObject.SetActive(active); }
		public C Component<C>() where C : class { return GetComponent<C>(); }
		public C ComponentInChildren<C>(bool includeInactive) { return GetComponentInChildren<C>(includeInactive); }
		public C Add<C>() where C : UnityEngine.Component { return gameObject.AddComponent<C>(); }
		public void AddChild(GameObject child) { child.transform.SetParent(transform, false); }

		public void SetLayer(int layer, bool recursive = false)
		{
			gameObject.layer = layer;
			if (recursive)
			{
				foreach (var child in GetComponentsInChildren<UnityEngine.Transform>(true))
				{
					child.gameObject.layer = layer;
				}
			}
		}

		/// <summary>
		/// A copy of this object beside it, named as the original when retainName is set.
		/// </summary>
		public C Clone<C>(bool retainName = false) where C : IComponent
		{
			var copy = Instantiate(gameObject, transform.parent, false);
			if (retainName)
			{
				copy.name = name;
			}
			return copy.GetComponent<C>();
		}

		public void DestroyObject() { Destroy(gameObject); }
		public void SetParent(ITransform parent) { Transform.SetParent(parent); }
		public void SetParent(ITransform parent, bool worldPositionStays) { Transform.SetParent(parent, worldPositionStays); }
	}
}
