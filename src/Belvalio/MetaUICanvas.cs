/*
 * Gives the meta screen its serialized resource bar and dice box toggle, and turns input on or off
 * for the whole canvas through its CanvasGroup.
 */
using fertilizer.unity;
using UnityEngine;

namespace Belvalio
{
	/// <summary>
	/// The meta screen's canvas, with its resource bar.
	/// </summary>
	public class MetaUICanvas : UnityComponent, IMetaUICanvas
	{
		[SerializeField] private ResourceContainer resourceContainerGroup;
		[SerializeField] private DiceBoxToggle diceBoxToggle;

		public ResourceContainer ResourceContainerGroup { get { return resourceContainerGroup; } }
		public DiceBoxToggle DiceBoxToggle { get { return diceBoxToggle; } }

		public void SetInteractable(bool interactable)
		{
			GetComponent<CanvasGroup>().interactable = interactable;
		}
	}
}
