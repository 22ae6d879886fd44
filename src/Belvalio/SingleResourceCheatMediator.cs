/*
 * Adds a long-press cheat to a single resource display. The dialog is titled with the game
 * object's name and holds one group of mini buttons for -100, -50, -10, -1, 1, 10, 50 and 100.
 * Each press builds a GameResources delta in the slot chosen by that name, adds it to both the
 * player's resources and the resource container, and dispatches ResourcesChanged. The player is
 * saved once, when the dialog closes.
 */
using Belvalio.Cheat;
using fertilizer.sync;
using judo;
using System.Collections.Generic;
using UnityEngine.Events;

namespace Belvalio
{
    public class SingleResourceCheatMediator : SingleResourceMediator
    {
        [Inject]
        public ISyncable<Player> Player { get; set; }
        [Inject]
        public IResourceContainer ResourceContainer { get; set; }
        [Inject]
        public CheatDialogSignal CheatDialog { get; set; }
        [Inject]
        public ResourcesChangedSignal ResourcesChanged { get; set; }

        public override void OnRegister()
        {
            base.OnRegister();
            UIToggler sensor = gameObject.AddComponent<UIToggler>();
            sensor.AddLongPressListener(toggle, 0.5f);
        }

        private void toggle()
        {
            int[] values = new int[] { -100, -50, -10, -1, 1, 10, 50, 100 };
            List<CheatMiniTextButton<int>> mods = new List<CheatMiniTextButton<int>>();
            foreach (int value in values)
            {
                // Each button shows its amount as its label and passes that amount back to
                // changeResource.
                mods.Add(new CheatMiniTextButton<int>(value.ToString(), changeResource, value, true, false));
            }
            CheatDialog.Dispatch(gameObject.name, new List<ICheatItem> { new CheatButtonGroup<CheatMiniTextButton<int>, int>("Mods", mods) }, () => Player.SaveNow());
        }

        private void changeResource(int amount, CheatDialog dialog)
        {
            GameResources modified = null;

            // The game object's name selects the slot: Basic is first, Rare second, Gold third and
            // Diamond fourth. For example, +10 on Gold gives (0, 0, 10, 0).
            if (gameObject.name == "Gold")
            {
                modified = new GameResources(0, 0, amount, 0);
            }
            else if (gameObject.name == "Diamond")
            {
                modified = new GameResources(0, 0, 0, amount);
            }
            else if (gameObject.name == "Basic")
            {
                modified = new GameResources(amount, 0, 0, 0);
            }
            else if (gameObject.name == "Rare")
            {
                modified = new GameResources(0, amount, 0, 0);
            }

            // The player data and the container are both updated, so the two copies change
            // together.
            Player.Data.Resources += modified;
            ResourceContainer.Resources += modified;
            ResourcesChanged.Dispatch();
        }
    }
}
