/*
 * Finds children of one root by path and keeps each result, so repeated lookups skip the search;
 * Contains, Remove and the typed Get all go through Get, and Clear only forgets entries.
 */
using System.Collections.Generic;
using UnityEngine;

namespace fertilizer.unity
{
	/// <summary>
	/// Finds a child by its path under the root once, then keeps it.
	/// </summary>
	public class ChildCache : IChildCache
	{
		private readonly Transform root;
		private readonly Dictionary<string, GameObject> children = new Dictionary<string, GameObject>();

		public ChildCache(Transform root)
		{
			this.root = root;
		}

		public bool Contains(string path)
		{
			return Get(path) != null;
		}

		public bool Remove(string path, bool destroy = false)
		{
			var child = Get(path);
			if (destroy && child != null)
			{
				Object.Destroy(child);
			}
			return children.Remove(path);
		}

		public GameObject Get(string path)
		{
			GameObject child;
			// A missing or destroyed entry is searched again, so a path that appears later is
			// still found.
			if (!children.TryGetValue(path, out child) || child == null)
			{
				var found = root.Find(path);
				child = found != null ? found.gameObject : null;
				children[path] = child;
			}
			return child;
		}

		public C Get<C>(string path) where C : Component
		{
			var child = Get(path);
			return child != null ? child.GetComponent<C>() : null;
		}

		public void Clear()
		{
			children.Clear();
		}
	}
}
