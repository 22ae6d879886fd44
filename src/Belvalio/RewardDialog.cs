/*
 * Shows a single reward. The resource overload of ActivateReward hides every item, then shows only
 * the first nonzero amount among diamonds, gold, basic, rare and energy, with a "+N" label. The
 * dice overload shows the dice slot and parents the dice view into it. ContainerFor maps a
 * resource type to its item object. RewardDialogSignal and RewardDialogCommand connect this dialog
 * to the dialog system.
 */
using UnityEngine;
using fertilizer.unity;
using fertilizer.io;
using fertilizer;
using fertilizer.sync;
using UnityEngine.UI;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using strange.extensions.command.impl;
using UnityStandardAssets.Utility;

namespace Belvalio
{
	public class RewardDialogSignal : DialogSignal {}

	public class RewardDialogCommand : DialogCommand<IRewardDialog>
	{
		public RewardDialogCommand(DialogOptions options) : base(options) {}
	}

	public class RewardDialog : Dialog, IRewardDialog 
	{
		[SerializeField]
		private GameObject diamondItem;
		[SerializeField]
		private GameObject goldItem;
		[SerializeField]
		private GameObject basicItem;
		[SerializeField]
		private GameObject rareItem;
		[SerializeField]
		private GameObject energyItem;

		[SerializeField]
		private AutoMoveAndRotate diceItem;
		[SerializeField]
		private Vector3 diceScale;

		/// <summary>
		/// There is no case for energy here, and any type not handled returns null.
		/// </summary>
		public GameObject ContainerFor(ResourceType resource)
		{
			switch(resource)
			{
				case ResourceType.Diamond:
					return diamondItem;
				case ResourceType.Gold:
					return goldItem;
				case ResourceType.Basic:
					return basicItem;
				case ResourceType.Rare:
					return rareItem;
			}
			return null;
		}

		public Button Button { get { return BottomButton; } }

		public void ActivateReward(GameResources res, int energy)
		{
			diamondItem.SetActive(false);
			goldItem.SetActive(false);
			basicItem.SetActive(false);
			rareItem.SetActive(false);
			energyItem.SetActive(false);
			diceItem.gameObject.SetActive(false);

			// The order sets the priority: for example, 5 diamonds and 100 gold shows only "+5" on
			// the diamond item. If every amount is zero, nothing is shown.
			if(res.Diamonds > 0)
			{
				ActivateItem(diamondItem, res.Diamonds);
			}
			else if(res.Gold > 0)
			{
				ActivateItem(goldItem, res.Gold);
			}
			else if (res.Basic > 0)
			{
				ActivateItem(basicItem, res.Basic);
			}
			else if (res.Rare > 0)
			{
				ActivateItem(rareItem, res.Rare);
			}
			else if (energy > 0)
			{
				ActivateItem(energyItem, energy);
			}
		}

		/// <summary>
		/// Does not hide the resource items first. A SimpleShadow is expected under the dice, and
		/// it is deactivated rather than destroyed.
		/// </summary>
		public void ActivateReward(IDiceView dice)
		{
			diceItem.gameObject.SetActive(true);
			dice.GameObject.transform.SetParent(diceItem.transform);
			dice.Transform.ResetToIdentity();

			var shadow = dice.GameObject.GetComponentInChildren<SimpleShadow>();
			shadow.gameObject.SetActive(false);
		}

		private void ActivateItem(GameObject obj, int count)
		{
			obj.SetActive(true);
			var amountText = obj.GetComponentInChildren<Text>();
			// For example, a count of 25 shows "+25".
			amountText.text = string.Format("+{0}", count);
		}

	}
}
