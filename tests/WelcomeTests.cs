/*
 * Covers the welcome dialogs raised by live events. A message event grants its reward once on
 * claim and is then remembered. A bonus event counts down in real time and closes as OK. start
 * seeds the player's progress, dialog lists text paths inside a dialog's Frame, and liveEvent
 * builds an event from JSON.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Belvalio;
using fertilizer.context;
using fertilizer.sync;
using LitJson;
using strange.extensions.injector.api;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class WelcomeTests : EngineTest
    {
        private static IInjectionBinder start(int progress)
        {
            new FileSyncable<Player>("player").Initialize(new Player { Progression = new Progression { TotalProgress = progress } });
            Example.Program.Start();
            return GameContextView.ActiveSceneContext.injectionBinder;
        }

        private static List<string> dialog(string name)
        {
            // The cut skips "Frame/", six characters, leaving paths such as "Basic/Amount: 20".
            return EngineHost.VisibleTexts().Where(t => t.StartsWith("MetaUICanvas/Dialogs/" + name + "(Clone)/Frame/")).Select(t => t.Substring(t.IndexOf("Frame/") + 6)).ToList();
        }

        private static T liveEvent<T>(string json)
        {
            // T must have a public constructor taking the JsonData that JsonMapper.ToObject
            // returns.
            return (T)Activator.CreateInstance(typeof(T), JsonMapper.ToObject(json));
        }

        [Fact]
        public void AMessageEventOpensAtTheStartPastEventsLevelAndItsRewardIsClaimedOnceAndForAll()
        {
            start(6);
            Assert.Contains("Basic/Amount: 20", dialog("WelcomeMessageDialog"));
            Assert.Contains("Diamonds/Amount: 5", dialog("WelcomeMessageDialog"));
            // A zero Rare entry is not listed, so empty resource lines are hidden.
            Assert.DoesNotContain("Rare/Amount: 0", dialog("WelcomeMessageDialog"));

            EngineHost.Click("BottomButton");
            EngineHost.Click("BottomButton");
            EngineHost.Settle();
            var player = new FileSyncable<Player>("player");
            player.Load();
            // The claim adds 100 gold beyond the listed basic and diamonds. The restart that
            // follows skips the claimed message and shows the bonus dialog instead.
            Assert.Equal(new[] { 20, 0, 100, 5 }, new[] { player.Data.Resources.Basic, player.Data.Resources.Rare, player.Data.Resources.Gold, player.Data.Resources.Diamonds });
            Assert.Equal("Claimed", player.Data.Messages.Single(m => m.Id == "winterGift").Action);
            Assert.Empty(dialog("WelcomeMessageDialog"));
            Assert.Contains("MetaUICanvas/ResourceBar/Gold/Amount: 100", EngineHost.VisibleTexts());

            Example.Program.Start();
            Assert.Empty(dialog("WelcomeMessageDialog"));
            Assert.NotEmpty(dialog("WelcomeBonusDialog"));
        }

        [Fact]
        public void BelowEventsLevelNothingShowsAnEmptyRewardShowsADiamondAndAnUnknownKindOfEventFails()
        {
            var binder = start(4);
            // At progress 4 no welcome dialog opens. Raising it to 5 lets a direct dispatch show
            // one.
            Assert.DoesNotContain(EngineHost.VisibleTexts(), t => t.Contains("Welcome"));
            binder.GetInstance<ISyncable<Player>>().Data.Progression.TotalProgress = 5;

            var dispatcher = binder.GetInstance<IWelcomeDispatcher>();
            dispatcher.Dispatch(liveEvent<MessageLiveEvent>("{\"id\":\"empty\",\"title\":\"T\",\"description\":\"D\",\"start\":\"2020-01-01T00:00:00Z\",\"end\":\"2040-01-01T00:00:00Z\",\"reward\":{\"basic\":0,\"rare\":0,\"gold\":0,\"diamonds\":0}}"), 0);
            // A reward with every amount at zero still lists a single diamond.
            Assert.Equal(new[] { "Diamonds/Amount: 1" }, dialog("WelcomeMessageDialog").Where(t => t.Contains("Amount")));

            var other = Fake.Of<ILiveEvent>();
            // An event type with no registered dialog throws KeyNotFoundException, so the
            // dispatcher picks a dialog by event type.
            Assert.Throws<KeyNotFoundException>(() => dispatcher.Dispatch(other, 0));
        }

        [Fact]
        public void ABonusEventCountsDownToItsEndAndThenClosesAsOk()
        {
            var binder = start(5);
            // The two clicks close the welcome dialogs opened at start.
            EngineHost.Click("BottomButton");
            EngineHost.Click("BottomButton");
            EngineHost.Settle();
            var end = DateTime.UtcNow.AddSeconds(1.5).ToString("o");
            // Ends 1.5 s from now in wall-clock time and is dispatched with period 3.
            binder.GetInstance<IWelcomeDispatcher>().Dispatch(liveEvent<BonusLiveEvent>("{\"id\":\"rush\",\"title\":\"T\",\"description\":\"D\",\"start\":\"2020-01-01T00:00:00Z\",\"end\":\"" + end + "\",\"offer\":\"x2\"}"), 3);
            EngineHost.Frame();
            Assert.Contains("BonusAmount: x2", dialog("WelcomeBonusDialog"));
            Assert.Contains("TimeLeft/Time: 0m 1s", dialog("WelcomeBonusDialog"));

            var waited = DateTime.UtcNow;
            // The countdown follows the real clock, so real sleeps are needed between frames. Five
            // seconds is the give-up bound.
            while (dialog("WelcomeBonusDialog").Count > 0 && DateTime.UtcNow - waited < TimeSpan.FromSeconds(5))
            {
                EngineHost.Frame();
                System.Threading.Thread.Sleep(20);
            }
            Assert.Empty(dialog("WelcomeBonusDialog"));
            var player = new FileSyncable<Player>("player");
            player.Load();
            // The message is recorded under its id together with the period passed to Dispatch.
            Assert.Equal("OK", player.Data.Messages.Single(m => m.Id == "rush" && m.Period == 3).Action);
        }
    }
}
