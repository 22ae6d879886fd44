/*
 * A component with a Plane, plus a plane obtained for a given offset vector.
 */
using UnityEngine;

namespace fertilizer.unity
{
	public interface IHasPlane : IComponent
	{
		Plane Plane { get; }
		Plane GetOffsetPlane(Vector3 offset);
	}
}
