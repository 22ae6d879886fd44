/*
 * The welcome dialog for bonus live events. It exposes the lightning group, bonus image, amount
 * text and timer to its mediator, and recolors glow, lightnings and amount whenever the event is
 * set or colors update.
 */
using fertilizer;
using fertilizer.network;
using fertilizer.unity;
using UnityEngine;
using UnityEngine.UI;

namespace Belvalio
{
	public class WelcomeBonusDialog : WelcomeDialog<IBonusLiveEvent>, IWelcomeBonusDialog
	{
		[SerializeField] private Image glow;
		[SerializeField] private RectTransform lightnings;
		[SerializeField] private Image bonusImage;
		[SerializeField] private Text bonusAmount;
		[SerializeField] private TimeLeft timeLeft;

		public RectTransform Lightnings { get { return lightnings; } }
		public Image BonusImage { get { return bonusImage; } }
		public Text BonusAmount { get { return bonusAmount; } }
		public TimeLeft Time { get { return timeLeft; } }

		protected override void UpdateEventColors()
		{
			IBonusLiveEvent e = Event;
			bonusAmount.SetShadowAndOutline(e.OfferColor);
			glow.color = e.GlowColor;
			// Every Image under the lightning root takes the event's lightning color, including
			// any on the root itself.
			foreach (Image lightning in lightnings.GetComponentsInChildren<Image>())
			{
				lightning.color = e.LightningColor;
			}
		}
	}
}
