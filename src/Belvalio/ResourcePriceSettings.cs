/*
 * Reads every price at construction, so a missing or wrongly typed key fails there. Level-up costs
 * are repriced by turning each missing basic or rare unit into gold at its own rate.
 */
using LitJson;

namespace Belvalio
{
	/// <summary>
	/// Prices of reviving, filling the energy and buying missing resources with gold, from the
	/// game's data (Resources/Settings/Prices).
	/// </summary>
	public class ResourcePriceSettings : IResourcePriceSettings
	{
		private readonly int basicGoldPrice;
		private readonly int rareGoldPrice;

		public ResourcePriceSettings(JsonData data)
		{
			RevivePrice = (int)data["revivePrice"];
			ReviveAmount = (float)(double)data["reviveAmount"];
			OfferReviveWithAdProbability = (float)(double)data["offerReviveWithAdProbability"];
			EnergyFillPrice = (int)data["energyFillPrice"];
			OfferEnergyWithAdProbability = (float)(double)data["offerEnergyWithAdProbability"];
			basicGoldPrice = (int)data["basicGoldPrice"];
			rareGoldPrice = (int)data["rareGoldPrice"];
		}

		public int RevivePrice { get; private set; }
		public float ReviveAmount { get; private set; }
		public float OfferReviveWithAdProbability { get; private set; }
		public int EnergyFillPrice { get; private set; }
		public float OfferEnergyWithAdProbability { get; private set; }

		public GameResources CalculateLevelUpCostWithGold(GameResources cost, int goldResourceCost, GameResources missingResources, GameResources playerResources)
		{
			// Example: basicGoldPrice 2, rareGoldPrice 5, goldResourceCost 10, and missing 3 basic
			// and 1 rare give 10 + 6 + 5 = 21 gold.
			var gold = goldResourceCost + missingResources.Basic * basicGoldPrice + missingResources.Rare * rareGoldPrice;
			// The missing amounts are taken off the resource part, so those units are paid in gold
			// instead. The result asks for no diamonds.
			return new GameResources(cost.Basic - missingResources.Basic, cost.Rare - missingResources.Rare, gold, 0);
		}
	}
}
