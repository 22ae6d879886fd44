/*
 * Checks meta scene views driven by the saved player and injected signals. They are the strength
 * meter, the endless button's energy cost, text localization in three case modes, and button click
 * sounds. Each test starts the program with a few saved dice or none. Results are read through
 * EngineHost's object lookups and the paths of its visible texts.
 */
using System.Linq;
using Belvalio;
using fertilizer.context;
using fertilizer.sync;
using fertilizer.ui;
using LitJson;
using strange.extensions.injector.api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class MetaViewTests : EngineTest
    {
        [Fact]
        public void TheStrengthMeterWeighsTheSelectedDiceAndThreeCommonOnesAgainstTheLevelsForce()
        {
            var binder = startWith(new Dice("Warrior", 2, true), new Dice("Wizard", 3, false));
            EngineHost.Settle();
            var fill = GameObject.Find("StrengthMeter").transform.Find("Fill");
            // The meter fills to 0.92 with the saved dice, and to 0.5 once a selected Knight at
            // level 3 is added.
            Assert.Equal(0.92f, fill.GetComponent<Image>().fillAmount, 3);

            binder.GetInstance<ISyncable<Player>>().Data.AddDice(new Dice("Knight", 3, true));
            EngineHost.Settle();
            Assert.Equal(0.5f, fill.GetComponent<Image>().fillAmount, 3);
        }

        [Fact]
        public void TheEnergyCostFollowsTheSelectedLevelOnCostChangesAndOnBonusEventsWithAModifier()
        {
            var binder = startWith();
            Assert.Contains("MetaUICanvas/EndlessLevelButton/EnergyCost: 4", EngineHost.VisibleTexts());
            // The fifth listed level is selected first, so the asserts that follow read that
            // level's cost.
            binder.GetInstance<IMetaRecorder>().SelectLevel(binder.GetInstance<IEpisodeList>().Levels()[4]);
            var plain = new BonusLiveEvent(JsonMapper.ToObject("{\"id\":\"plain\",\"title\":\"T\",\"description\":\"D\",\"start\":\"2020-01-01T00:00:00Z\",\"end\":\"2040-01-01T00:00:00Z\",\"offer\":\"x2\"}"));
            // The plain bonus event changes nothing, and the cost stays at 4.
            binder.GetInstance<LiveEventSignal>().Dispatch(plain, true);
            Assert.Contains("MetaUICanvas/EndlessLevelButton/EnergyCost: 4", EngineHost.VisibleTexts());

            // The first bound live event, dispatched with false, raises the cost to 5. Clearing
            // the modifiers and signalling a cost change then gives 6.
            binder.GetInstance<LiveEventSignal>().Dispatch(binder.GetInstance<System.Collections.Generic.List<ILiveEvent>>()[0], false);
            Assert.Contains("MetaUICanvas/EndlessLevelButton/EnergyCost: 5", EngineHost.VisibleTexts());
            binder.GetInstance<IMetaRecorder>().EnergyCostModifiers.Clear();
            binder.GetInstance<EnergyCostChangeSignal>().Dispatch();
            Assert.Contains("MetaUICanvas/EndlessLevelButton/EnergyCost: 6", EngineHost.VisibleTexts());
        }

        [Fact]
        public void TheTextLocalizerWritesTheLanguagesTextInItsCaseMode()
        {
            startWith();
            // The scene's own title already shows the language text "Your dice".
            Assert.Contains("MetaUICanvas/DiceBagTitle: Your dice", EngineHost.VisibleTexts());
            EngineHost.Build(() =>
            {
                // Each label uses the key GoldRushTitle with its own mode, so "Gold Rush" shows in
                // upper case, lower case and unchanged.
                foreach (var mode in new[] { TextLocalizer.Mode.AllUpper, TextLocalizer.Mode.AllLower, TextLocalizer.Mode.AsIs })
                {
                    var label = new GameObject(mode.ToString(), typeof(RectTransform));
                    label.transform.SetParent(GameObject.Find("MetaUICanvas").transform, false);
                    label.AddComponent<Text>();
                    var localizer = label.AddComponent<TextLocalizer>();
                    EngineHost.SetSerialized(localizer, "key", "GoldRushTitle");
                    EngineHost.SetSerialized(localizer, "textMode", mode);
                }
            });
            Assert.Contains("MetaUICanvas/AllUpper: GOLD RUSH", EngineHost.VisibleTexts());
            Assert.Contains("MetaUICanvas/AllLower: gold rush", EngineHost.VisibleTexts());
            Assert.Contains("MetaUICanvas/AsIs: Gold Rush", EngineHost.VisibleTexts());
        }

        [Fact]
        public void AButtonSoundPlaysItsClipOnAClickAndNothingWithoutOne()
        {
            startWith();
            EngineHost.Build(() =>
            {
                var silent = new GameObject("Silent", typeof(RectTransform));
                silent.transform.SetParent(GameObject.Find("MetaUICanvas").transform, false);
                silent.AddComponent<ButtonSound>();
            });
            // A ButtonSound with no clip plays nothing, so no AudioSfx object appears.
            EngineHost.Click("Silent");
            Assert.Null(GameObject.Find("AudioSfx"));

            EngineHost.Click("EndlessLevelButton");
            // The endless button's click plays just the clip named Click on the AudioSfx source.
            var played = GameObject.Find("AudioSfx").GetComponent<AudioSource>().played;
            Assert.Equal(new[] { "Click" }, played.Select(clip => clip.name));
        }
    }
}
