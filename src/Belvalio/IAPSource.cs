/*
 * Names where an in-app purchase was started; DiamondShop, the first value, is the default.
 */
using UnityEngine;

namespace Belvalio
{
	public enum IAPSource
	{
		DiamondShop,
		EnergyRefill,
		Revive,
		MissingResources
	}
}
