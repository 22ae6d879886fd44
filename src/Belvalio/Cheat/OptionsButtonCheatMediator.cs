/*
 * Adds a game-wide cheat menu to the options button, whose toggler is set AlwaysOn. A half-second
 * long press opens a dialog with Resume, Resume Refresh, a cheats on/off toggle, clearing read
 * messages and clearing the login count. Below these is a text block listing the meta recorder's
 * resource loot and energy cost modifiers. Each data-clearing action saves the player itself, so
 * the empty close callback needs no save.
 */
using fertilizer.sync;
using fertilizer.util;
using fertilizer.io;
using judo;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine.Events;

namespace Belvalio.Cheat
{
    public class OptionsButtonCheatMediator : OptionsButtonMediator
    {
        private CheatTextButton cheatToggle;

        [Inject]
        public CheatDialogSignal CheatDialog { get; set; }
        [Inject]
        public IAppResumeController AppResumer { get; set; }
        [Inject]
        public IResourceManager ResourceManager { get; set; }
        [Inject]
        public ISyncable<Player> Player { get; set; }
        [Inject]
        public IMetaRecorder MetaRecorder { get; set; }

        /// <summary>
        /// The label depends on the static cheats flag, which the toggle flips for every toggler.
        /// </summary>
        private string CheatsTitle { get { return UIToggler.CheatsOn ? "Turn Cheats OFF" : "Turn Cheats ON"; } }

        public override void OnRegister()
        {
            base.OnRegister();

            UIToggler sensor = View.gameObject.AddComponent<UIToggler>();
            sensor.AlwaysOn = true;
            sensor.AddLongPressListener(toggle, 0.5f);
        }

        private void ToggleCheats(CheatDialog dialog)
        {
            UIToggler.CheatsOn = !UIToggler.CheatsOn;
        }

        /// <summary>
        /// The refresh value is false for Resume and true for Resume Refresh, and it is passed
        /// straight to the resumer.
        /// </summary>
        private void Restart(bool refresh, CheatDialog dialog)
        {
            AppResumer.Resume(refresh);
        }

        private void ClearMessages(CheatDialog dialog)
        {
            Player.Data.Messages.Clear();
            Player.SaveNow();
        }

        private void ClearLogins(CheatDialog dialog)
        {
            // Resets the login counter to zero and persists it at once.
            Player.Data.Logins = 0;
            Player.SaveNow();
        }

        private void toggle()
        {
            // The label is read when the menu is built, so it shows the state as it was when the
            // menu opened.
            cheatToggle = new CheatTextButton(CheatsTitle, ToggleCheats, true);
            List<ICheatItem> buttons = new List<ICheatItem>
            {
                new CheatTextButton<bool>("Resume", Restart, false, true),
                new CheatTextButton<bool>("Resume Refresh", Restart, true, true),
                cheatToggle,
                new CheatTextButton("Clear Read Messages", ClearMessages, true),
                new CheatTextButton("Clear Logins", ClearLogins, true)
            };

            // Builds text such as "RESOURCE MODIFIERS\n<one line each>\n\nENERGY MODIFIERS\n<one
            // line each>". Both headers appear even when a list is empty.
            StringBuilder builder = new StringBuilder();

            builder.Append("RESOURCE MODIFIERS\n");
            foreach (var modifier in MetaRecorder.ResourceLootModifiers)
            {
                builder.Append(modifier.ModifierString).Append("\n");
            }

            builder.Append("\nENERGY MODIFIERS\n");
            foreach (var modifier in MetaRecorder.EnergyCostModifiers)
            {
                builder.Append(modifier.EnergyModifierString).Append("\n");
            }

            buttons.Add(new CheatText(builder.ToString(), true));

            CheatDialog.Dispatch("Game Cheats", buttons, () =>
            {
                // nothing
            });
        }
    }

}
