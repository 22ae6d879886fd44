namespace Belvalio
{
    /// <summary>
    /// Pricing for reviving.
    /// </summary>
    public interface IResourcePriceSettings
    {
        int RevivePrice { get; }

        float ReviveAmount { get; }

        /// <summary>
        /// Chance, as a probability, to offer an ad-based revive.
        /// </summary>
        float OfferReviveWithAdProbability { get; }

        /// <summary>
        /// Diamonds that fill the energy up.
        /// </summary>
        int EnergyFillPrice { get; }

        /// <summary>
        /// Chance, as a probability, to offer energy for watching an ad.
        /// </summary>
        float OfferEnergyWithAdProbability { get; }

        /// <summary>
        /// A level-up's cost when the missing resources are bought with gold: the resources the
        /// player has, and gold for the rest on top of the level's own gold cost.
        /// </summary>
        GameResources CalculateLevelUpCostWithGold(GameResources cost, int goldResourceCost, GameResources missingResources, GameResources playerResources);
    }
}
