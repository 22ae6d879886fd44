/*
 * Declares inventory changes and reads. Has checks a GameResources amount, and the Add overloads
 * accept dice, dice names, gacha rolls or resource amounts together with a source. The Consume
 * overloads take a sink and return a bool. A second interface mirrors Add and Consume as dispatch
 * calls, each given an episode or a level.
 */
using fertilizer;
using strange.extensions.signal.impl;

namespace Belvalio {
  public interface IInventoryController {
    bool Has(GameResources amount);
    void Add(IDiceView dice, ResourceSource source);
    void Add(string diceName, ResourceSource source);
    void Add(int gachaRolls, ResourceSource source);
    void Add(GameResources amount, ResourceSource source, IEpisode episode = null);
    void Add(GameResources amount, ResourceSource source, LevelMeta level);

    bool Consume(GameResources amount, ResourceSink sink, Dice dice);
    /// <summary>
    /// episode and dice default to null, so callers without that context can leave them out. The
    /// LevelMeta overload takes a level instead.
    /// </summary>
    bool Consume(GameResources amount, ResourceSink sink, IEpisode episode = null,
                 Dice dice = null);
    bool Consume(GameResources amount, ResourceSink sink, LevelMeta level,
                 Dice dice = null);

    int GetGold();
    int GetDiamonds();

    void AddEnergy(int amount, ResourceSource source);
    bool ConsumeEnergy(int amount, ResourceSink sink);
    int GetEnergy();

    void AddFirstPurchase();

    void AddOfferContents(string id, IOfferContents contents);
  }

  public interface IInventoryEventDispatcher {
    void Added(GameResources amount, IEpisode episode, ResourceSource source);
    void Consumed(GameResources amount, IEpisode episode, ResourceSink sink, Dice dice = null);
    void Added(GameResources amount, LevelMeta episode, ResourceSource source);
    void Consumed(GameResources amount, LevelMeta episode, ResourceSink sink, Dice dice = null);
  }
}
