/*
 * Tells whether an energy modifier applies to the cost or to the time.
 */
using UnityEngine;

namespace Belvalio
{
	public enum EnergyModifierType
	{
		Cost,
		Time
	}
}
