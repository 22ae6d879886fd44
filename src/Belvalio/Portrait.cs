/*
 * Wraps one serialized sprite handle. Load fills it through a resource manager and Image returns
 * the loaded sprite. The Unload overloads release it either through the handle itself or through
 * the manager.
 */
using System;
using fertilizer.io;
using UnityEngine;

namespace Belvalio
{
	/// <summary>
	/// A die's portrait image, loaded when needed.
	/// </summary>
	[Serializable]
	public class Portrait : IPortrait
	{
		[SerializeField] private SpriteHandle image = new SpriteHandle();

		public Sprite Image { get { return image.Resource; } }

		public void Load(IResourceManager resourceManager)
		{
			resourceManager.Load(image);
		}

		public void Unload()
		{
			image.Unload();
		}

		public void Unload(IResourceManager resourceManager)
		{
			resourceManager.Unload(image);
		}
	}
}
