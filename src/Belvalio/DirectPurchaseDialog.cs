/*
 * Defines the view of a dialog that does an action for diamonds, sells a diamond pack or offers an
 * ad, an analytics event for ad offers, and an abstract mediator that drives it. The mediator
 * wires the three buttons on register; before each first opening it redraws prices and balances
 * and decides whether to offer an ad. A purchase adds the pack's gold and diamonds, saves the
 * player and redraws. A watched ad runs the subclass's reward. Subclasses supply the pack, price,
 * probability, placement and both actions.
 */
using fertilizer.ads;
using fertilizer.analytics;
using fertilizer.debug;
using fertilizer.payments;
using fertilizer.sync;
using fertilizer.util;
using strange.extensions.promise.api;
using UnityEngine;
using UnityEngine.UI;

namespace Belvalio
{
	public interface IEnergyRefillDialog : IDirectPurchaseDialog
	{
		Vector3 ParticleStartPosition { get; }
	}

	/// <summary>
	/// A dialog that does its action for diamonds, sells diamonds directly, or offers an ad.
	/// </summary>
	public class DirectPurchaseDialog : Dialog, IDirectPurchaseDialog
	{
		[SerializeField] private Button actionButton;
		[SerializeField] private Text actionPrice;
		[SerializeField] private Button buyButton;
		[SerializeField] private Text buyAmount;
		[SerializeField] private Button watchAdButton;
		[SerializeField] private Text diamonds;

		public Button ActionButton { get { return actionButton; } }
		public Text ActionPrice { get { return actionPrice; } }
		public Button BuyButton { get { return buyButton; } }
		public Text BuyAmount { get { return buyAmount; } }
		public Button WatchAdButton { get { return watchAdButton; } }
		public Text Diamonds { get { return diamonds; } }
	}

	/// <summary>
	/// Reports that an ad was offered, and where.
	/// </summary>
	public class AdOfferEvent : IEvent
	{
		public enum Placement
		{
			EnergyRefillDialog
		}

		public void Send(Placement placement)
		{
			// The placement enum value itself is put in the event's data under "placement".
			UnityEngine.Analytics.Analytics.CustomEvent("AdOffer", new System.Collections.Generic.Dictionary<string, object> { { "placement", placement } });
		}
	}

	/// <summary>
	/// Mediates a direct purchase dialog: the action button does the action when the player has
	/// its diamonds; the buy button buys the direct purchase pack from the store and adds it; the
	/// ad button, offered with the given probability when an ad is ready, does the ad's action
	/// once the ad was watched to its end.
	/// </summary>
	public abstract class DirectPurchaseDialogMediator<D> : DialogMediator<D> where D : DirectPurchaseDialog
	{
		[Inject] public IPromise<IHardCurrencyPriceSettings> HardCurrencyPromise { get; set; }
		[Inject] public Provider<IResourcePriceSettings> ResourcePriceSettings { get; set; }
		[Inject] public IInventoryController InventoryController { get; set; }
		[Inject] public ISyncable<Player> Player { get; set; }
		[Inject] public IResourceContainer ResourceContainer { get; set; }
		[Inject] public IStore Store { get; set; }
		[Inject] public IVideoAds VideoAds { get; set; }
		[Inject] public IRandomizer Randomizer { get; set; }
		[Inject] public IAnalytics Analytics { get; set; }

		protected IHardCurrencyPriceSettings HardCurrencySettings { get; private set; }

		protected ISingleResource Diamonds { get { return ResourceContainer.Diamonds; } }

		protected abstract IHardCurrencyPack DirectPurchasePack { get; }
		protected abstract int ActionDiamondPrice { get; }
		protected abstract bool DiamondsVisible { get; }
		protected abstract IAPSource IAPSource { get; }
		protected abstract float OfferWatchAdProbability { get; }
		protected abstract AdOfferEvent.Placement Placement { get; }

		protected abstract void Action();

		protected abstract void AdViewedAction();

		public override void OnRegister()
		{
			base.OnRegister();
			// HardCurrencySettings stays null until the injected promise resolves, so a subclass
			// reading it earlier gets null.
			HardCurrencyPromise.Then(settings => HardCurrencySettings = settings);
			// The action button calls the subclass's Action directly; refresh only sets whether
			// the button can be pressed.
			View.ActionButton.onClick.AddListener(Action);
			View.BuyButton.onClick.AddListener(buy);
			View.WatchAdButton.onClick.AddListener(watchAd);
		}

		protected override void onPreOpen()
		{
			refresh();
			// Randomizer.Hit is tried first, so VideoAds.IsReady is asked only when the roll hits,
			// and the offer event is sent only when the button shows.
			var offered = Randomizer.Hit(OfferWatchAdProbability) && VideoAds.IsReady();
			View.WatchAdButton.gameObject.SetActive(offered);
			if (offered)
			{
				Analytics.Get<AdOfferEvent>().Send(Placement);
			}
		}

		private void refresh()
		{
			View.ActionPrice.text = ActionDiamondPrice.ToString();
			// With 50 diamonds and a price of 60 the button is disabled; at 60 or more it is
			// enabled.
			View.ActionButton.interactable = InventoryController.GetDiamonds() >= ActionDiamondPrice;
			View.BuyAmount.text = DirectPurchasePack.Diamonds.ToString();
			View.Diamonds.gameObject.SetActive(DiamondsVisible);
			View.Diamonds.text = InventoryController.GetDiamonds().ToString();
		}

		private void buy()
		{
			// The pack is read once, so the purchase callback adds the same pack that was bought.
			var pack = DirectPurchasePack;
			Store.Purchase(Store.GetProductById(pack.StoreIapid)).Then(receipt =>
			{
				// Inventory is credited before saving, then the shown diamond resource and labels
				// are updated; on failure only a warning naming IAPSource is logged.
				InventoryController.Add(new GameResources(0, 0, pack.Gold, pack.Diamonds), ResourceSource.IAP);
				Player.Save();
				Diamonds.Change(pack.Diamonds);
				refresh();
			}).Fail(error => Log.Warning("Purchase from " + IAPSource + " failed: " + error.Message));
		}

		private void watchAd()
		{
			// Hidden before showing the ad so it cannot be tapped again; it stays hidden until
			// onPreOpen decides anew.
			View.WatchAdButton.gameObject.SetActive(false);
			VideoAds.Show().Then(aborted =>
			{
				// An aborted ad gives nothing; a failure to show one only logs a warning.
				if (!aborted)
				{
					AdViewedAction();
				}
			}).Fail(error => Log.Warning("The ad could not be shown: " + error.Message));
		}
	}
}
