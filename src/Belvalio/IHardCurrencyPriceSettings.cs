/*
 * Gives read-only access to currency packs, store id mappings, dummy store products and a
 * diamond-to-gold rate for running out of gold.
 */
using System.Collections.Generic;
using fertilizer.payments;
using UnityEngine.Purchasing;

namespace Belvalio {
  /**
  Defines all the deals/currency packs in game.
  */
  public interface IHardCurrencyPriceSettings {
    List<IHardCurrencyPack> AllCurrencyPacks { get; }
    IHardCurrencyPack DirectPurchaseDiamondPack { get; }
    IHardCurrencyPack LargestDiamondPack { get; }

    IHardCurrencyPack DirectPurchaseGoldPack { get; }
    List<IdMapping> Iapids { get; }
    List<Product> DummyProducts { get; }
    /// <summary>
    /// Takes the required diamond count as an int and returns one pack.
    /// </summary>
    IHardCurrencyPack FindSuitableDiamondPack(int requiredAmount);
    float OutOfGoldDiamondToGoldRate { get; }
  }
}
