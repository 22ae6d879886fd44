/*
 * View component with a Button, refreshed by passing a free roll count and a roll price.
 */
using strange.extensions.mediation.api;
using fertilizer.unity;
using UnityEngine.UI;

namespace Belvalio
{
	public interface IGachaBuyButton: IComponent, IView
	{
        Button Button { get; }

        void UpdatePriceInfo(int freeRolls, int rollPrice);
	}	
}
