/*
 * Drives the cheat dialogs through EngineHost by holding and clicking named objects, then reads
 * back both the visible texts and the saved player. Each test seeds a saved player and starts the
 * program through start. saved reloads the file to check what was written, and cheats lists the
 * cheat dialog's texts relative to its frame. The static UIToggler.CheatsOn is reset inside start,
 * so a test that wants cheats on sets it after start returns.
 */
using System.Linq;
using Belvalio;
using fertilizer.context;
using fertilizer.sync;
using judo;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class CheatTests : EngineTest
    {
        private static Player start(Player player)
        {
            // CheatsOn is static and outlives a test, so it is cleared before the program reads
            // it; the second test turns it on only after start.
            UIToggler.CheatsOn = false;
            new FileSyncable<Player>("player").Initialize(player);
            Example.Program.Start();
            // Returns the Player resolved from the active scene's ISyncable binding rather than
            // the object passed in.
            return GameContextView.ActiveSceneContext.injectionBinder.GetInstance<ISyncable<Player>>().Data;
        }

        private static Player saved()
        {
            // A fresh FileSyncable loaded from the "player" key holds only what was last written,
            // so the assertions can tell shown values from saved ones.
            var player = new FileSyncable<Player>("player");
            player.Load();
            return player.Data;
        }

        private static string[] cheats()
        {
            // Keeps the texts whose path runs through the cheat dialog's frame and cuts everything
            // up to and including "Frame/" (six characters), so "x/CheatDialog(Clone)/Frame/Title:
            // Gold" becomes "Title: Gold".
            return EngineHost.VisibleTexts().Where(t => t.Contains("CheatDialog(Clone)/Frame/")).Select(t => t.Substring(t.IndexOf("Frame/") + 6)).ToArray();
        }

        [Fact]
        public void TheOptionsButtonsCheatsClearLoginsAndTurnTheResourceCheatsOnWhichChangeAndSaveResources()
        {
            start(new Player { Logins = 4 });
            EngineHost.Hold("Gold");
            Assert.Empty(cheats());

            EngineHost.Hold("OptionsButton");
            Assert.Contains("Title: Game Cheats", cheats());
            Assert.Contains("Content/Turn Cheats ON: Turn Cheats ON", cheats());
            Assert.Contains(cheats(), c => c.Contains("RESOURCE MODIFIERS") && c.Contains("ENERGY MODIFIERS"));
            EngineHost.Click("Clear Logins");
            Assert.Equal(0, saved().Logins);
            Assert.Empty(cheats());

            EngineHost.Hold("OptionsButton");
            EngineHost.Click("Turn Cheats ON");
            EngineHost.Hold("Gold");
            Assert.Contains("Title: Gold", cheats());
            // Two clicks on 10 take the shown gold from 0 to 20, but the save still holds 0 until
            // CloseButton is clicked.
            EngineHost.Click("10");
            EngineHost.Click("10");
            Assert.Contains("MetaUICanvas/ResourceBar/Gold/Amount: 20", EngineHost.VisibleTexts());
            Assert.Equal(0, saved().Resources.Gold);
            EngineHost.Click("CloseButton");
            Assert.Equal(20, saved().Resources.Gold);
        }

        [Fact]
        public void BagCheatsUnlockADieSelectedOnlyWithoutAnotherOfItsTypeLockItAndLevelItWithinItsLevels()
        {
            var player = new Player();
            player.Dice.Add(new Dice("Knight", 1, true));
            player = start(player);
            UIToggler.CheatsOn = true;

            // Unlocking Warrior leaves it unselected, but unlocking Wizard selects it; the player
            // starts with only a Knight.
            EngineHost.Hold("Warrior");
            EngineHost.Click("Unlock Warrior");
            Assert.False(saved().Find("Warrior").Selected);
            EngineHost.Hold("Wizard");
            EngineHost.Click("Unlock Wizard");
            Assert.True(saved().Find("Wizard").Selected);
            Assert.Contains("MetaUICanvas/DiceBag/Container/Scroll/Magic/Wizard/Name: Wizard", EngineHost.VisibleTexts());
            EngineHost.Hold("Wizard");
            EngineHost.Click("Lock Wizard");
            Assert.False(saved().HasDice("Wizard"));
            Assert.Contains("MetaUICanvas/DiceBag/Container/Scroll/Magic/Wizard/Name: Locked", EngineHost.VisibleTexts());

            EngineHost.Click("Knight");
            EngineHost.Settle();
            EngineHost.Hold("Title");
            Assert.Contains("Title: Knight 1", cheats());
            // Level Down at level 1 keeps the title at 1, and seven Level Up clicks from 1 stop at
            // 6 rather than 8, both shown and saved.
            EngineHost.Click("Level Down");
            Assert.Contains("Title: Knight 1", cheats());
            for (var i = 0; i < 7; i++)
            {
                EngineHost.Click("Level Up");
            }
            Assert.Contains("Title: Knight 6", cheats());
            Assert.Equal(6, saved().Find("Knight").Level);
        }
    }
}
