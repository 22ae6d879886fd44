/*
 * Covers the reward dialog, the diamond energy refill and the ad and store paths. Each test seeds
 * the player file with resources and energy, starts the program and drives dialogs through signals
 * and clicks. It then checks results by reloading the file from disk with saved(), so only
 * persisted changes count.
 */
using System.Linq;
using Belvalio;
using fertilizer.context;
using fertilizer.sync;
using FyberPlugin;
using strange.extensions.injector.api;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class RewardTests : EngineTest
    {
        /// <summary>
        /// The seed is written before Start so the started program loads it.
        /// </summary>
        private static IInjectionBinder start(GameResources resources, int energy)
        {
            new FileSyncable<Player>("player").Initialize(new Player { Resources = resources, Energy = energy });
            Example.Program.Start();
            return GameContextView.ActiveSceneContext.injectionBinder;
        }

        /// <summary>
        /// Uses a separate FileSyncable so the result reflects the file, not the running program's
        /// player.
        /// </summary>
        private static Player saved()
        {
            var player = new FileSyncable<Player>("player");
            player.Load();
            return player.Data;
        }

        private static void refill(IInjectionBinder binder)
        {
            // Seeds Unity's random generator before the refill dialog opens, so any random choices
            // made there repeat on each run.
            Random.InitState(1);
            binder.GetInstance<EnergyRefillDialogSignal>().Dispatch(null);
            EngineHost.Settle();
        }

        /// <summary>
        /// Open dialogs are found by the "(Clone)" suffix of their instantiated prefab in the
        /// visible text paths.
        /// </summary>
        private static bool open(string dialog)
        {
            return EngineHost.VisibleTexts().Any(t => t.Contains(dialog + "(Clone)"));
        }

        [Fact]
        public void TheRewardDialogShowsTheFirstAmountAndAClaimAddsTheWholeRewardOnce()
        {
            var binder = start(new GameResources(), 30);
            binder.GetInstance<RewardDialogSignal>().Dispatch(null);
            var shown = EngineHost.VisibleTexts().Where(t => t.Contains("Item/Amount: +")).ToList();
            Assert.Single(shown);

            EngineHost.Click("BottomButton");
            EngineHost.Click("BottomButton");
            EngineHost.Settle();
            var resources = saved().Resources;
            // The player started with no resources and 30 energy. Summing every resource plus
            // energy and subtracting 30 gives the whole reward. The single amount shown must equal
            // that total even after a second click.
            var won = new[] { resources.Basic, resources.Rare, resources.Gold, resources.Diamonds }.Sum() + saved().Energy - 30;
            Assert.EndsWith("+" + won, shown[0]);
            Assert.False(open("RewardDialog"));

            var dialog = (RewardDialog)binder.GetInstance<DialogBinder>().Get<IRewardDialog>();
            dialog.ActivateReward(new GameResources(3, 0, 5, 0), 10);
            Assert.True(dialog.ContainerFor(ResourceType.Gold).activeSelf);
            Assert.False(dialog.ContainerFor(ResourceType.Basic).activeSelf);
        }

        [Fact]
        public void EnergyIsFilledForDiamondsOnlyWhenThePlayerHasThemAndClosesWhenTheParticlesLand()
        {
            var binder = start(new GameResources(0, 7), 4);
            // Seven diamonds are not enough, so the first press leaves 7 diamonds and 4 energy.
            // After one more diamond, the second press spends all 8 and fills energy to 30.
            refill(binder);
            EngineHost.Click("ActionButton");
            EngineHost.Settle();
            Assert.Equal(7, saved().Resources.Diamonds);
            Assert.Equal(4, saved().Energy);

            binder.GetInstance<ISyncable<Player>>().Data.Resources += new GameResources(0, 1);
            EngineHost.Click("BottomButton");
            refill(binder);
            EngineHost.Click("ActionButton");
            EngineHost.Frame();
            // One frame after paying, the dialog is still open. It closes only once Settle lets
            // the particles land.
            Assert.True(open("EnergyRefillDialog"));
            EngineHost.Settle();
            Assert.False(open("EnergyRefillDialog"));
            Assert.Equal(0, saved().Resources.Diamonds);
            Assert.Equal(30, saved().Energy);
            Assert.Contains("MetaUICanvas/ResourceBar/Energy/Amount: 30", EngineHost.VisibleTexts());
        }

        [Fact]
        public void AWatchedAdGivesWhatTheLevelCostsAnAbortedOneNothingAndTheUnpaidStoreSellsNothing()
        {
            var binder = start(new GameResources(), 1);
            var meta = binder.GetInstance<IMetaRecorder>();
            meta.SelectLevel(binder.GetInstance<IEpisodeList>().Levels()[1]);
            // Level 1 costs 4 energy and the player holds 1. This sets the amount a finished ad
            // grants.
            Assert.Equal(4, meta.LevelEnergyCost);

            refill(binder);
            // The store is not ready, so buying fails with a logged warning and no diamonds. With
            // no ad available yet, no watch-ad button is shown.
            EngineHost.Click("BuyButton");
            EngineHost.Settle();
            Assert.Equal(0, binder.GetInstance<ISyncable<Player>>().Data.Resources.Diamonds);
            Assert.Contains("Warning: Purchase from EnergyRefill failed: The store is not ready.", EngineHost.TakeLog());
            Assert.DoesNotContain(EngineHost.VisibleTexts(), t => t.Contains("WatchAdButton"));

            EngineHost.Click("BottomButton");
            FyberCallback.OnAdAvailable(new Ad(AdFormat.REWARDED_VIDEO));
            refill(binder);
            EngineHost.Click("WatchAdButton");
            // An aborted ad grants nothing and energy stays at 1. The request failure that follows
            // is only logged as a warning.
            FyberCallback.OnAdFinished(new AdResult(AdFormat.REWARDED_VIDEO, "CLOSE_ABORTED"));
            EngineHost.Settle();
            Assert.Equal(1, binder.GetInstance<ISyncable<Player>>().Data.Energy);
            FyberCallback.OnRequestFail(new RequestError("No fill {code: 204}"));
            Assert.Contains("Warning: [FyberAds] - Failure: No fill {code: 204}", EngineHost.TakeLog());

            EngineHost.Click("BottomButton");
            FyberCallback.OnAdAvailable(new Ad(AdFormat.REWARDED_VIDEO));
            refill(binder);
            EngineHost.Click("WatchAdButton");
            FyberCallback.OnAdFinished(new AdResult(AdFormat.REWARDED_VIDEO, "CLOSE_FINISHED"));
            EngineHost.Settle();
            // A finished ad raises energy to the selected level's cost of 4 and closes the dialog.
            Assert.Equal(4, saved().Energy);
            Assert.False(open("EnergyRefillDialog"));
        }
    }
}
