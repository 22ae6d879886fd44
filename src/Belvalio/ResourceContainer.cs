/*
 * Holds four serialized single-resource displays and a shop button. Resources spreads a
 * GameResources over the four displays and reads their amounts back. ContainerFor picks one
 * display by resource type.
 */
using fertilizer.unity;
using UnityEngine;
using UnityEngine.UI;

namespace Belvalio
{
	/// <summary>
	/// The resource bar: basic and rare resources, gold and diamonds.
	/// </summary>
	public class ResourceContainer : UnityComponent, IResourceContainer
	{
		[SerializeField] private SingleResource basic;
		[SerializeField] private SingleResource rare;
		[SerializeField] private SingleResource gold;
		[SerializeField] private SingleResource diamonds;
		[SerializeField] private Button hardCurrencyShopButton;

		public ISingleResource Basic { get { return basic; } }
		public ISingleResource Rare { get { return rare; } }
		public ISingleResource Gold { get { return gold; } }
		public ISingleResource Diamonds { get { return diamonds; } }
		public Button HardCurrencyShopButton { get { return hardCurrencyShopButton; } }

		/// <summary>
		/// What the bar shows.
		/// </summary>
		public GameResources Resources
		{
			// Builds a new GameResources on each read, so changing the result does not change the
			// bar.
			get { return new GameResources(basic.Amount, rare.Amount, gold.Amount, diamonds.Amount); }
			set
			{
				basic.Amount = value.Basic;
				rare.Amount = value.Rare;
				gold.Amount = value.Gold;
				diamonds.Amount = value.Diamonds;
			}
		}

		public ISingleResource ContainerFor(ResourceType resource)
		{
			switch (resource)
			{
				case ResourceType.Basic:
					return basic;
				case ResourceType.Rare:
					return rare;
				case ResourceType.Gold:
					return gold;
				// Every type other than the first three, not only Diamonds, maps to the diamonds
				// display.
				default:
					return diamonds;
			}
		}

		/// <summary>
		/// Whether the player can tap the bar.
		/// </summary>
		public bool Interactable
		{
			get { return canvasGroup.interactable; }
			set { canvasGroup.interactable = value; }
		}

		private CanvasGroup canvasGroup
		{
			get { return GetComponent<CanvasGroup>() ?? gameObject.AddComponent<CanvasGroup>(); }
		}

		public void Hide()
		{
			// Deactivates the whole object, so the bar and its shop button stop showing and stop
			// taking input.
			gameObject.SetActive(false);
		}
	}
}
