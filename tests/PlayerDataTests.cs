/*
 * Boots the example program and reads services from the active scene context's injection binder to
 * check player persistence, the resource bar, settings, dice, the language pack, the inventory and
 * episode progress. Tests that use startProgram depend on the program being restartable. The save
 * round-trip test writes the player file in one start and reads it back in the next. The
 * GameResources test alone builds its objects directly.
 */
using System;
using System.IO;
using Belvalio;
using fertilizer.analytics;
using fertilizer.context;
using fertilizer.sync;
using strange.extensions.injector.api;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class PlayerDataTests : EngineTest
    {
        /// <summary>
        /// Starts the program and returns the binder of whichever scene context is active
        /// afterwards. Calling it again gives a new context, whose player is read back from disk.
        /// </summary>
        private static IInjectionBinder startProgram()
        {
            Example.Program.Start();
            return GameContextView.ActiveSceneContext.injectionBinder;
        }

        [Fact]
        public void ThePlayerSavedIsThePlayerLoadedAtTheNextStart()
        {
            // The program's bound player syncable. All changes below go straight onto its Data
            // object and are then written by SaveNow.
            var player = startProgram().GetInstance<ISyncable<Player>>();
            var data = player.Data;
            data.Dice.Add(new Dice("Fireball", 3, true));
            data.Resources += new GameResources(5, 2, 10, 1);
            data.Read("spring", 2, "Claimed");
            data.EndlessLevel.Start(40, 3);
            data.EndlessLevel.Play(7);
            data.EndlessLevel.MonstersKilled = 12;
            data.EndlessLevel.DiceInUse.Add(new Dice("Fireball", 3, true));
            // Best gets its own new object and takes the current level's values through Copy. The
            // later equality check therefore compares values, not references.
            data.EndlessLevelBest = new EndlessLevelProgress();
            data.EndlessLevelBest.Copy(data.EndlessLevel);
            player.SaveNow();

            // The cast exposes the file path so the raw JSON can be checked. Field names appear in
            // lower camel case, as in levelsPlayed and monstersKilled.
            var saved = File.ReadAllText(((FileSyncable<Player>)player).FilePath);
            Assert.Contains("\"levelsPlayed\":[7]", saved);
            Assert.Contains("\"monstersKilled\":12", saved);
            // Score is absent from the file, yet a score of 22 is expected after loading. Score is
            // therefore worked out from the stored fields rather than saved.
            Assert.DoesNotContain("Score", saved);

            // A second start loads the file. NotSame proves the values were deserialized into new
            // objects instead of reusing the in-memory player.
            var loaded = startProgram().GetInstance<ISyncable<Player>>().Data;
            Assert.NotSame(data, loaded);
            Assert.Equal(data.EndlessLevel, loaded.EndlessLevel);
            Assert.Equal(data.EndlessLevelBest, loaded.EndlessLevelBest);
            Assert.Equal(22, loaded.EndlessLevel.Score);
            // The die added above comes back marked Selected, so that flag survives the round
            // trip.
            Assert.True(loaded.Find("Fireball").Selected);
            Assert.Equal(10, loaded.Resources.Gold);
            Assert.Equal("Claimed", loaded.Messages[0].Action);
        }

        [Fact]
        public void AnUnreadableSaveStartsANewPlayerAndReportsTheError()
        {
            // Writes malformed JSON at the path a FileSyncable named "player" reads, under the
            // persistent data directory with a .json suffix.
            Directory.CreateDirectory(EngineHost.PersistentDataPath);
            File.WriteAllText(Path.Combine(EngineHost.PersistentDataPath, "player.json"), "{ broken");
            var player = new FileSyncable<Player>("player");
            SyncStatus error = null;
            player.OnReadError += status => error = status;

            // Load does not throw on the broken file. It falls back to a new player with no dice
            // and raises OnReadError with the ERROR_UKNOWN state.
            player.Load();

            Assert.Empty(player.Data.Dice);
            Assert.Equal(SyncState.ERROR_UKNOWN, error.State);
        }

        [Fact]
        public void TheResourceBarShowsThePlayersResourcesAndDrawsWonOnesIn()
        {
            // Initialize seeds the save file before start, so the bar shows the seeded 30 gold and
            // 4 diamonds.
            new FileSyncable<Player>("player").Initialize(new Player { Resources = new GameResources(1, 2, 30, 4) });
            var bar = startProgram().GetInstance<IResourceContainer>();
            Assert.Equal(30, bar.Gold.Amount);
            Assert.Contains("MetaUICanvas/ResourceBar/Diamond/Amount: 4", EngineHost.VisibleTexts());

            var arrived = false;
            // Add returns a promise that resolves when the drawn-in particles arrive. After one
            // frame the shown gold is still 30, so the amount only rises to 35 on arrival, once
            // Settle has run the host until idle.
            bar.ContainerFor(ResourceType.Gold).Add(5, new Vector3(0, -600, 0)).Then(() => arrived = true);
            EngineHost.Frame();
            Assert.Equal(30, bar.Gold.Amount);
            EngineHost.Settle();

            Assert.True(arrived);
            Assert.Equal(35, bar.Gold.Amount);
            Assert.True(Time.time < 5, "the particles arrived, at " + Time.time);
        }

        [Fact]
        public void TheSettingsComeFromTheDataFilesWithTheirPriceRules()
        {
            var binder = startProgram();
            // The provider is a delegate and is invoked to get the settings. meta and packs are
            // read right after Then without settling, so these promises must already be resolved
            // during start.
            var prices = binder.GetInstance<fertilizer.util.Provider<IResourcePriceSettings>>()();
            IMetaSettings meta = null;
            binder.GetInstance<strange.extensions.promise.api.IPromise<IMetaSettings>>().Then(m => meta = m);
            IHardCurrencyPriceSettings packs = null;
            binder.GetInstance<strange.extensions.promise.api.IPromise<IHardCurrencyPriceSettings>>().Then(p => packs = p);

            var total = prices.CalculateLevelUpCostWithGold(new GameResources(10, 2, 0, 0), 20, new GameResources(4, 1, 0, 0), new GameResources(6, 1, 0, 0));
            Assert.Equal(new[] { 6, 1, 65, 0 }, new[] { total.Basic, total.Rare, total.Gold, total.Diamonds });
            Assert.Equal(8, prices.EnergyFillPrice);
            Assert.Equal(5, meta.EventsLevel);
            // Both 60 and 1000 diamonds map to the large pack and 10 maps to the small one. An
            // amount beyond every pack still gets the large pack.
            Assert.Equal("diamonds_large", packs.FindSuitableDiamondPack(60).IngameIapid);
            Assert.Equal("diamonds_small", packs.FindSuitableDiamondPack(10).IngameIapid);
            Assert.Equal("diamonds_large", packs.FindSuitableDiamondPack(1000).IngameIapid);
            Assert.Equal(500, packs.DirectPurchaseGoldPack.Gold);
        }

        [Fact]
        public void TheDiceAndFacesComeFromTheDataFilesAndADieMadeFromItsHandleKeepsItsData()
        {
            var binder = startProgram();
            var dice = binder.GetInstance<IAvailableDice>();
            var faces = binder.GetInstance<IFaceSettings>();

            Assert.Equal(6, dice.DiceHandles.Count);
            Assert.Equal(new[] { "Wizard", "Witch" }, dice.DiceNamesOfSameType("Witch"));
            Assert.False(dice.CommonDiceHandle.Prototype.Unique);
            var knight = dice.Find("Knight").Get(true, null);
            Assert.Equal(BasicResource.Power, knight.Type);
            // Knight's attack values run 2 through 7 across its six levels. The shards needed for
            // level 2 come out as 0 while level 1 needs 10.
            Assert.Equal(new[] { 2, 3, 4, 5, 6, 7 }, knight.Progression.Levels.ConvertAll(l => l.Attack));
            Assert.Equal(10, knight.Progression.GetShardsRequired(1));
            Assert.Equal(0, knight.Progression.GetShardsRequired(2));
            Assert.Equal(3, knight.FaceTypes.FindAll(f => f == FaceType.Shield).Count);
            Assert.Equal(new[] { FaceType.Sword, FaceType.Star, FaceType.Lightning }, faces.GetRecipeFacesExcluding(FaceType.Shield));
        }

        [Fact]
        public void GameResourcesAddSubtractAndCompare()
        {
            var held = new GameResources(10, 5, 3, 1);
            var cost = new GameResources(4, 5, 0, 0);

            // Has compares each resource on its own. Holding 10/5/3/1 covers 4/5/0/0 because equal
            // amounts count, as Rare 5 against 5 shows.
            Assert.True(held.Has(cost));
            Assert.False(cost.Has(held));
            var left = held - cost;
            Assert.Equal(new[] { 6, 0, 3, 1 }, new[] { left.Basic, left.Rare, left.Gold, left.Diamonds });
            // Left holds 1 diamond, and adding GameResources(1, 1) gives 2. The second argument of
            // the two-argument constructor lands in Diamonds.
            Assert.Equal(2, (left + new GameResources(1, 1)).Diamonds);
            Assert.Equal(3, left.GetAmount(ResourceType.Gold));
            Assert.True(new GameResources().Empty);
        }

        [Fact]
        public void TheLanguagePackFormatsItsTextsAndGivesUnknownKeysBack()
        {
            var lang = startProgram().GetInstance<ILang>();

            Assert.Equal("You need 4 more energy.", lang.NotEnoughEnergy(4));
            Assert.Equal("Gives 2 armor and deals 7 damage to attackers.", lang.FireShieldSkillDescription1(2, 7));
            Assert.Equal("English", lang.LanguageName);
            Assert.Equal("Claim", lang.Get("ClaimMessageReward"));
            // An unknown key comes back unchanged as the text.
            Assert.Equal("NoSuchKey", lang.Get("NoSuchKey"));
        }

        [Fact]
        public void TheInventorySpendsOnlyWhatThePlayerHasAndReportsTheChanges()
        {
            var binder = startProgram();
            var inventory = binder.GetInstance<IInventoryController>();
            var player = binder.GetInstance<ISyncable<Player>>().Data;
            var caves = binder.GetInstance<IEpisodeList>().LevelByIndex(5);

            // The source is logged with episode=2 for the level at index 5. Only Basic and Rare
            // produce analytics lines; the 100 gold added here is not logged.
            inventory.Add(new GameResources(6, 2, 100, 0), ResourceSource.FORTUNETELLER, caves);
            // Seven basic is more than the six held, so Consume returns false and leaves Basic at
            // 6. A refused consume changes nothing.
            Assert.False(inventory.Consume(new GameResources(7, 0, 0, 0), ResourceSink.LEVELUP, new Dice("Fireball", 1, false)));
            Assert.Equal(6, player.Resources.Basic);
            // Spending 2 rare and 30 gold leaves Rare at 0 and gold at 70. Only the Rare part is
            // logged as a sink, with episode=0.
            Assert.True(inventory.Consume(new GameResources(0, 2, 30, 0), ResourceSink.LEVELUP, new Dice("Fireball", 1, false)));

            Assert.Equal(new[] { 6, 0, 70 }, new[] { player.Resources.Basic, player.Resources.Rare, inventory.GetGold() });
            Assert.Equal(new[]
            {
                "Analytics: ResourceSource {resource=Basic, amount=6, episode=2, source=FORTUNETELLER}",
                "Analytics: ResourceSource {resource=Rare, amount=2, episode=2, source=FORTUNETELLER}",
                "Analytics: ResourceSink {resource=Rare, amount=2, episode=0, sink=LEVELUP, dice=Fireball}"
            }, EngineHost.Log.FindAll(line => line.StartsWith("Analytics")));
            // Asking for one more energy than the player has is refused.
            Assert.False(inventory.ConsumeEnergy(player.Energy + 1, ResourceSink.FILLENERGY));
        }

        [Fact]
        public void EpisodesOpenAndCompleteLevelsInOrderOfProgress()
        {
            var episodes = startProgram().GetInstance<IEpisodeList>();
            var progression = new Progression { TotalProgress = 3 };
            var boss = episodes.LevelByIndex(3);

            // With TotalProgress 3, the next level is the one at index 3. That level is open but
            // not yet completed.
            Assert.Same(boss, episodes.Next(progression));
            Assert.True(episodes.IsOpen(progression, boss));
            Assert.False(episodes.IsCompleted(progression, boss));
            // A failed attempt leaves progress at 3. A won attempt on the next level raises it to
            // 4, which lands on the first level of the "Caves" episode.
            episodes.UpdateAttempt(progression, boss, false);
            Assert.Equal(3, progression.TotalProgress);
            episodes.UpdateAttempt(progression, boss, true);
            Assert.Equal(4, progression.TotalProgress);
            Assert.Equal("Caves", episodes.CurrentEpisode(progression).Name);
            Assert.Equal(0, episodes.IndexOfLevelInEpisode(progression));
            Assert.True(episodes.IsLast(episodes.LevelByIndex(6)));
        }
    }
}
