using fertilizer;
using fertilizer.payments;

namespace Belvalio {
  /**
    Represents the smallest collectable diamond representation in game.
  */
  public interface IHardCurrencyPack {
    /// <summary>
    /// A pack can hand out diamonds, gold or both.
    /// </summary>
    int Diamonds { get; }
    int Gold { get; }
    /// <summary>
    /// The in-game id and the store id are kept apart and mapped through Iapids.
    /// </summary>
    string IngameIapid { get; }
    string StoreIapid { get; }
    string OfflineTitle { get; }
    /// <summary>
    /// The dummy price and currency code stand in when no store price is available.
    /// </summary>
    string DummyPriceString { get; }
    string DummyCurrencyISOCode { get; }
  }
}
