/*
 * Enumerates the kinds of effect. Each member has an explicit integer from 0 to 21, so its number
 * does not depend on declaration order.
 */
using UnityEngine;

namespace Belvalio
{
	public enum EffectType
	{
		/// <summary>
		/// None is 0, which is the enum's default value.
		/// </summary>
		None					= 0,
		CameraShake				= 1, 
		CameraTint				= 2,
		Color					= 3,
		Activate				= 4,
		Destroy					= 5,
		Detach					= 6,
		Event					= 7,
		Light					= 8,
		Location				= 9,
		Particle				= 10,
		Rotate					= 11,
		Scale					= 12,
		ShadowHide				= 13,
		Shake					= 14,
		SortingLayer			= 15,
		ToTarget				= 16,
		Towards					= 17,
		ExplosionForce          = 18,
		ToTargetParticle        = 19,
		Sound                   = 20,
        Component               = 21
    }
}
