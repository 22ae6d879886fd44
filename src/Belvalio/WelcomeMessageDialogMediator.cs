/*
 * Fills the welcome message dialog with the event's reward and handles claiming it: the reward
 * goes into the inventory, each positive amount is animated into its counter from its icon, and
 * when all finish the dialog closes as claimed and counters become interactive again.
 */
using fertilizer;
using fertilizer.promise;
using fertilizer.sync;
using strange.extensions.promise.api;
namespace Belvalio {
	public class WelcomeMessageDialogMediator : WelcomeDialogMediator<WelcomeMessageDialog, IMessageLiveEvent> {
		[Inject] public IResourceContainer Resources { get; set; }
		[Inject] public IInventoryController InventoryController { get; set; }

		protected override void onPreOpen() {
			base.onPreOpen();

			Resources.Interactable = false;

			IMessageLiveEvent liveEvent = View.Event;
			ResourceReward reward = liveEvent.Reward;

			View.Basic = reward.Basic;
			View.Rare = reward.Rare;
			View.Gold = reward.Gold;
			View.Diamonds = reward.Diamonds;

			// An empty reward still displays one diamond; only the view changes, while the
			// inventory receives the reward's own resources.
			if (reward.Empty) {
				View.Diamonds = 1;
			}

			View.UpdateColors();

			View.BottomButtonText = Lang.Get("ClaimMessageReward");
			View.ClaimButton.interactable = true;
		}

		protected override void Ready(ISyncable<Player> player) {
			// The claim listener is added only once the player has loaded, since closing saves
			// through that player.
			View.ClaimButton.onClick.AddListener(ClaimRewards);
		}

		private void ClaimRewards() {
			View.ClaimButton.interactable = false;

			InventoryController.Add(View.Event.Reward.AsResources, ResourceSource.LIVEEVENTMESSAGE);

			new All(
				ClaimSingle(Resources.Basic, View.Basic, View.BasicIcon.gameObject.transform.position),
				ClaimSingle(Resources.Rare, View.Rare, View.RareIcon.gameObject.transform.position),
				ClaimSingle(Resources.Gold, View.Gold, View.GoldIcon.gameObject.transform.position),
				ClaimSingle(Resources.Diamonds, View.Diamonds, View.DiamondsIcon.gameObject.transform.position)
			).Then(() => {
				close("Claimed");
				Resources.Interactable = true;
			});
		}

		private IPromise ClaimSingle(ISingleResource resource, int amount, UnityEngine.Vector3 source) {
			// Zero or negative amounts yield an already successful promise so All can still
			// complete.
			return amount > 0 ? resource.Add(amount, source) : PromiseUtil.Success();
		}
	}
}
