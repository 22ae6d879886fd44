/*
 * Creates count GameObjects from an original under a parent, with a size, texture and material;
 * activateChunks defaults to true.
 */
using UnityEngine;

namespace Belvalio
{
	public interface IFractureCreator
	{
		GameObject[] CreateObjects(Vector2 size, int count, GameObject original, Transform parent, Texture texture, Material material, bool activateChunks = true);
	}
}
