/*
 * Resource handle for sprites, serializable so a scene can hold one.
 */
using System;
using UnityEngine;

namespace fertilizer.io {
	[Serializable]
	public class SpriteHandle : ResourceHandle<Sprite> {
	}
}
