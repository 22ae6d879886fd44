/*
 * A live event with reward modifiers, required dice, an energy cost modifier and its type, and
 * display data: three Unity colors, a text color, offer text and an icon.
 */
namespace Belvalio
{
	public interface IBonusLiveEvent : ILiveEvent
	{
		RewardModifiers Modifiers { get; }
		System.Collections.Generic.List<DiceHandle> RequireDice { get; }
		float EnergyCostModifier { get; }
		EnergyModifierType EnergyModifierType { get; }
		UnityEngine.Color LightningColor { get; }
		UnityEngine.Color GlowColor { get; }
		UnityEngine.Color ImageColor { get; }
		fertilizer.unity.ITextColor OfferColor { get; }
		string Offer { get; }
        UnityEngine.Sprite Icon { get; }
	}
}
