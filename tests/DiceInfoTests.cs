/*
 * Opens the info dialog for a Warrior at a given level. It checks what the dialog shows, what
 * levelling up spends and saves, the gold offer for missing resources, and what happens at the
 * last level. start writes the player to the save file before starting the program, then taps the
 * die. It returns the player data the running game holds, so later asserts read live values. saved
 * loads the file through a separate syncable to check what was written.
 */
using Belvalio;
using fertilizer.context;
using fertilizer.sync;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class DiceInfoTests : EngineTest
    {
        private static Player start(int level, GameResources resources)
        {
            var player = new Player { Resources = resources };
            player.Dice.Add(new Dice("Warrior", level, true));
            new FileSyncable<Player>("player").Initialize(player);
            Example.Program.Start();
            EngineHost.Click("Warrior");
            EngineHost.Settle();
            // The returned player is the injected one, not the local object written at start, so
            // changes made by the game show up in it.
            return GameContextView.ActiveSceneContext.injectionBinder.GetInstance<ISyncable<Player>>().Data;
        }

        private static string shown(string name)
        {
            return GameObject.Find(name).GetComponent<Text>().text;
        }

        private static int saved()
        {
            var player = new FileSyncable<Player>("player");
            player.Load();
            return player.Data.Find("Warrior").Level;
        }

        [Fact]
        public void LevellingUpWithResourcesSpendsThemRaisesTheLevelAndTheStatsAndTheBagGetsTheDieBack()
        {
            var player = start(2, new GameResources(50, 10, 300, 0));
            Assert.Equal("Warrior", shown("Title"));
            // At level 2 attack, defence and health are 4, 3 and 12; at level 3 they become 5, 4
            // and 14.
            Assert.Equal(new[] { "2", "4", "3", "12" }, new[] { shown("LevelIndicator"), shown("Attack"), shown("Defence"), shown("Health") });
            Assert.Equal("Also hits 3 monsters beside the target.", shown("SkillDescription"));
            Assert.Equal("20", GameObject.Find("basicResourceCost").GetComponentInChildren<Text>().text);
            // While the dialog is open, the die is out of its bag slot.
            Assert.Null(GameObject.Find("DiceBag/Container/Scroll/Power/Warrior"));

            EngineHost.Click("LevelUp");
            EngineHost.Settle();

            Assert.Equal(3, player.Find("Warrior").Level);
            // The new level is read back from the file, so the level up was saved as well as
            // applied.
            Assert.Equal(3, saved());
            // From (50, 10, 300, 0) the level up takes 20, 4 and 100 of the first three resources,
            // leaving (30, 6, 200, 0).
            Assert.Equal(new GameResources(30, 6, 200, 0).ToString(), player.Resources.ToString());
            Assert.Equal(new[] { "3", "5", "4", "14" }, new[] { shown("LevelIndicator"), shown("Attack"), shown("Defence"), shown("Health") });
            Assert.Equal("Also hits 4 monsters beside the target.", shown("SkillDescription"));
            Assert.Contains("MetaUICanvas/ResourceBar/Gold/Amount: 200", EngineHost.VisibleTexts());

            EngineHost.Click("CloseButton");
            EngineHost.Settle();
            var item = GameObject.Find("DiceBag").GetComponent<DiceBag>().FindByName("Warrior");
            // Closing the dialog puts the die view back under its bag slot at a scale of 100.
            Assert.Same(item.DicePosition, item.Dice.GameObject.transform.parent);
            Assert.Equal(new Vector3(100, 100, 100), item.Dice.GameObject.transform.localScale);
            Assert.Equal("3", item.Level.text);
        }

        [Fact]
        public void ShortOfResourcesTheMissingOnesAreOfferedForGoldAndOnlyAYesPays()
        {
            // With only 10 of the first resource, the level up opens an offer priced at 150 gold.
            // Closing it leaves the level and resources untouched.
            var player = start(2, new GameResources(10, 4, 500, 0));
            EngineHost.Click("LevelUp");
            EngineHost.Settle();
            Assert.Equal("150", shown("Price"));
            EngineHost.Click("CloseButton");
            EngineHost.Settle();
            Assert.Equal(2, player.Find("Warrior").Level);
            Assert.Equal(new GameResources(10, 4, 500, 0).ToString(), player.Resources.ToString());
            Assert.Equal("2", shown("LevelIndicator"));

            EngineHost.Click("LevelUp");
            EngineHost.Settle();
            // Gold is cut to 100 while the offer is open, below its 150 price, so the yes on
            // BottomButton neither levels up nor spends anything.
            player.Resources = new GameResources(10, 4, 100, 0);
            EngineHost.Click("BottomButton");
            EngineHost.Settle();
            Assert.Equal(2, player.Find("Warrior").Level);
            Assert.Equal(new GameResources(10, 4, 100, 0).ToString(), player.Resources.ToString());

            // With gold back at 500 the yes pays: the first two resources drop to 0 and gold to
            // 350.
            player.Resources = new GameResources(10, 4, 500, 0);
            EngineHost.Click("LevelUp");
            EngineHost.Settle();
            EngineHost.Click("BottomButton");
            EngineHost.Settle();
            Assert.Equal(3, player.Find("Warrior").Level);
            Assert.Equal(new GameResources(0, 0, 350, 0).ToString(), player.Resources.ToString());
            Assert.Equal("3", shown("LevelIndicator"));
        }

        [Fact]
        public void AtTheLastLevelThereIsNoLevelUp()
        {
            // At level 6 there is no LevelUp button, and the skill reaches 6 monsters.
            start(6, new GameResources(500, 500, 5000, 0));
            Assert.Null(GameObject.Find("LevelUp"));
            Assert.Equal("Also hits 6 monsters beside the target.", shown("SkillDescription"));
        }
    }
}
