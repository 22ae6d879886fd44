using strange.extensions.promise.api;
using UnityEngine;
using UnityEngine.UI;

namespace Belvalio
{
	/// <summary>
	/// Carries the cost of what the player lacks, in gold, and the promise of the player's answer:
	/// true to pay it.
	/// </summary>
	public class MissingResourcesDialogSignal : strange.extensions.signal.impl.Signal<GameResources, IPromise<bool>>
	{
	}

	/// <summary>
	/// Opens the missing resources dialog; its close answers the promise.
	/// </summary>
	public class MissingResourcesDialogCommand : DialogCommand<IMissingResourcesDialog>
	{
		private readonly GameResources missingResources;
		private readonly IPromise<bool> answer;

		[Construct]
		public MissingResourcesDialogCommand(GameResources missingResources, IPromise<bool> answer) : base(null)
		{
			this.missingResources = missingResources;
			this.answer = answer;
		}

		protected override void onShow(IMissingResourcesDialog dialog)
		{
			dialog.MissingResources = missingResources;
			dialog.Options = new DialogOptions(() => answer.Dispatch(dialog.UsedDiamonds));
		}
	}

	/// <summary>
	/// Asks whether to pay the gold price of the missing resources.
	/// </summary>
	public class MissingResourcesDialog : Dialog, IMissingResourcesDialog
	{
		[SerializeField] private Text price;

		public Text Price { get { return price; } }
		public bool UsedDiamonds { get; set; }
		public GameResources MissingResources { get; set; }
	}

	/// <summary>
	/// Shows the gold price; the bottom button pays it when the player has the gold, the close
	/// button declines.
	/// </summary>
	public class MissingResourcesDialogMediator : DialogMediator<MissingResourcesDialog>
	{
		[Inject] public IInventoryController Inventory { get; set; }
		[Inject] public ILang Lang { get; set; }

		public override void OnRegister()
		{
			base.OnRegister();
			View.BottomButton.onClick.AddListener(() =>
			{
				View.UsedDiamonds = true;
				Close("Yes");
			});
		}

		protected override void onPreOpen()
		{
			View.UsedDiamonds = false;
			View.Title = Lang.NotEnoughResourcesTitle;
			View.Price.text = View.MissingResources.Gold.ToString();
			View.BottomButton.interactable = Inventory.GetGold() >= View.MissingResources.Gold;
		}
	}
}
