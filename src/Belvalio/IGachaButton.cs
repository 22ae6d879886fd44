/*
 * View component that pairs a UI Button with the gacha dialog it exposes.
 */
using UnityEngine.UI;
using strange.extensions.mediation.api;
using fertilizer.unity;

namespace Belvalio
{
	public interface IGachaButton: IComponent, IView
	{
        Button Button { get; }

        IGachaDialog GachaDialog { get; }
	}	
}
