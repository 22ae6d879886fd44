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

    }
}
