/*
 * Welcome dialog for message live events that shows up to four reward rows, basic, rare, gold and
 * diamonds, each with an amount text and an icon, and exposes the base dialog's bottom button as
 * the claim button.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Belvalio {
	public class WelcomeMessageDialog : WelcomeDialog<IMessageLiveEvent>, IWelcomeMessageDialog {
		[SerializeField] private RectTransform basic;
		[SerializeField] private Text basicAmount;

		[SerializeField] private RectTransform rare;
		[SerializeField] private Text rareAmount;

		[SerializeField] private RectTransform gold;
		[SerializeField] private Text goldAmount;

		[SerializeField] private RectTransform diamonds;
		[SerializeField] private Text diamondsAmount;

		[SerializeField] private Image basicIcon;
		public Image BasicIcon {
			get { return basicIcon; }
		}

		[SerializeField] private Image rareIcon;
		public Image RareIcon {
			get { return rareIcon; }
		}

		[SerializeField] private Image goldIcon;
		public Image GoldIcon {
			get { return goldIcon; }
		}

		[SerializeField] private Image diamondsIcon;
		public Image DiamondsIcon {
			get { return diamondsIcon; }
		}

		public Button ClaimButton {
			get { return DialogBase.BottomButton; }
		}

		/// <summary>
		/// Getters parse the displayed text, so they return what was last set, including for hidden
		/// rows.
		/// </summary>
		public int Basic {
			get { return int.Parse(basicAmount.text); }
			set {
				SetAmount(value, basicAmount, basic);
			}
		}

		public int Rare {
			get { return int.Parse(rareAmount.text); }
			set {
				SetAmount(value, rareAmount, rare);
			}
		}

		public int Gold {
			get { return int.Parse(goldAmount.text); }
			set {
				SetAmount(value, goldAmount, gold);
			}
		}

		public int Diamonds {
			get { return int.Parse(diamondsAmount.text); }
			set {
				SetAmount(value, diamondsAmount, diamonds);
			}
		}

		private void SetAmount(int amount, Text text, RectTransform container) {
			text.text = amount.ToString();
			// Rows with zero or negative amounts are hidden, but their text still holds the
			// amount.
			container.gameObject.SetActive(amount > 0);
		}
	}
}
