/*
 * Drives a RewardDialog. Before the dialog opens, it draws a reward from IRewardRandomizer, shows
 * it and binds the button to claim it. Claiming disables the button, adds the reward to the
 * inventory under Source, runs the doClaim hook, saves the player and dispatches change signals,
 * then closes. Subclasses can override Source and doClaim.
 */
using fertilizer.sync;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace Belvalio
{
	public class RewardDialogMediator : RewardDialogMediator<RewardDialog>
	{}

	public abstract class RewardDialogMediator<D> : DialogMediator<D> where D : RewardDialog
	{
		[Inject]
		public IResourceContainer ResourceContainer { get; set; }

		[Inject]
		public ISyncable<Player> Player { get; set; }

		[Inject]
		public IRewardRandomizer RewardRandomizer { get; set; }

		[Inject]
		public ResourcesChangedSignal ResourcesChanged { get; set; }

		[Inject]
		public EnergyChangedSignal EnergyChanged { get; set; }

		[Inject]
		public IInventoryController Inventory { get; set; }

		[Inject]
		public DiceAddedSignal DiceAdded { get; set; }

		/// <summary>
		/// Subclasses override this to tag where their rewards come from when added to the
		/// inventory.
		/// </summary>
		protected virtual ResourceSource Source
		{
			get { return ResourceSource.FORTUNETELLER; }
		}

		protected override void onPreOpen()
		{
			var reward = RewardRandomizer.GetReward(null);
			View.ActivateReward(reward.Resources, reward.Energy);

			// Clearing listeners first leaves exactly one claim handler bound, even when the
			// dialog is opened again.
			View.Button.onClick.RemoveAllListeners();
			View.Button.onClick.AddListener(() => ClaimReward(reward));
		}

		protected override void onOpen()
		{
			View.Button.interactable = true;
		}

		/// <summary>
		/// DiceAdded reaches DiceBagMediator.Unlock, which unlocks that dice in the bag. The dice
		/// view is destroyed only inside the close callback.
		/// </summary>
		protected void ClaimReward(IDiceView dice)
		{
			View.Button.interactable = false;
			Inventory.Add(dice, Source);
			doClaim();
			Player.Save();
			DiceAdded.Dispatch(dice.Name);

			close(()=>
            {
                doClose();
                GameObject.Destroy(dice.GameObject);
            });
		}

		protected void ClaimReward(Reward reward)
		{
			View.Button.interactable = false;
			Inventory.Add(reward.Resources, Source);
			Inventory.AddEnergy(reward.Energy, Source);
			doClaim();
			Player.Save();

			ResourcesChanged.Dispatch();
			EnergyChanged.Dispatch(Player.Data.Energy);

			// Each resource type's container is given the reward amount, starting from that type's
			// item position on screen. ResourcesChanged is dispatched again as each promise
			// resolves.
			foreach(var res in GameResources.Types)
			{
				var amount = reward.Resources.GetAmount(res);
				var r = ResourceContainer.ContainerFor(res);

				r.Add(amount, View.ContainerFor(res).transform.position)
				 .Then(()=>
					{	
						ResourcesChanged.Dispatch();
					});
			}
			// close runs without waiting for those promises.
			close();
		}

		protected virtual void doClaim() {}
	}
}
