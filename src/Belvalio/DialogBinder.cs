using System;
using System.Collections.Generic;
using fertilizer.io;
using UnityEngine;

namespace Belvalio
{
	/// <summary>
	/// Binds each dialog interface to the prefab of its dialog. The first Get makes the dialog,
	/// inactive, under the dialog layer; later ones give the same dialog while it lives.
	/// </summary>
	public class DialogBinder
	{
		private readonly Dictionary<Type, string> prefabs = new Dictionary<Type, string>();
		private readonly Dictionary<Type, Component> dialogs = new Dictionary<Type, Component>();

		[Inject]
		public IResourceManager ResourceManager { get; set; }

		/// <summary>
		/// Where the dialogs are made.
		/// </summary>
		public Transform Layer { get; set; }

		public void Bind<D>(string prefabPath)
		{
			prefabs[typeof(D)] = prefabPath;
		}

		public D Get<D>()
		{
			Component dialog;
			if (dialogs.TryGetValue(typeof(D), out dialog) && dialog != null)
			{
				return (D)(object)dialog;
			}
			string path;
			if (!prefabs.TryGetValue(typeof(D), out path))
			{
				throw new KeyNotFoundException("No dialog bound to " + typeof(D).Name + ".");
			}
			var made = ResourceManager.LoadPrefab(path).Get<D>(false, Layer);
			dialogs[typeof(D)] = (Component)(object)made;
			return made;
		}
	}
}
