/*
 * Shop item with particles, a diamond price, a gold amount, and cost and product as GameResources.
 */
using UnityEngine;

namespace Belvalio
{
    public interface ISoftCurrencyItem
    {
        ParticleSystem ItemParticles { get; }
		int DiamondPrice { get; }
		int GoldAmount { get; }
		GameResources Cost { get; }
		GameResources Product { get; }
    }
}
