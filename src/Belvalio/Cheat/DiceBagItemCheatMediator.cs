/*
 * Adds a long-press cheat menu to a dice bag item. A unique dice the player lacks gets an Unlock
 * button. A unique dice the player owns gets Lock, Level Up and Level Down, and its level is shown
 * in the title. Unlocking adds the dice at its starting level and marks it selected only if no
 * dice of the same type is already selected. Locking removes the player's record. Every change
 * saves immediately and then calls the base mediator's refreshDice.
 */
using judo;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;

namespace Belvalio.Cheat
{
    public class DiceBagItemCheatMediator : DiceBagItemMediator
    {
        [Inject]
        public CheatDialogSignal CheatDialog { get; set; }
        [Inject]
        public IAvailableDice AvailableDice { get; set; }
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
            List<ICheatItem> buttons = new List<ICheatItem>();
            // The title starts as one space so that it joins name and level. For example, an owned
            // dice at level 3 reads "Name 3", while a dice the player lacks reads "Name " with no
            // level.
            string title = " ";
            // A non-unique dice matches neither branch, so its dialog opens with no buttons.
            if (!Player.Data.HasDice(View.Dice.Name) && View.Dice.Unique)
            {
                buttons.Add(new CheatTextButton<IDiceView>("Unlock " + View.Dice.Name, unlockDice, View.Dice, true));
            }
            if (Player.Data.HasDice(View.Dice.Name) && View.Dice.Unique)
            {
                buttons.Add(new CheatTextButton<IDiceView>("Lock " + View.Dice.Name, lockDice, View.Dice, true));
                buttons.Add(new CheatTextButton<bool>("Level Up", doLevel, true, false));
                buttons.Add(new CheatTextButton<bool>("Level Down", doLevel, false, false));
                title += View.Dice.Level;
            }

            CheatDialog.Dispatch(View.Dice.Name + title, buttons, () =>
            {
                // nothing at all, but it is compulsory
            });
        }

        private void doLevel(bool up, CheatDialog dialog)
        {
            IDiceView dice = View.Dice;
            // Clamped to 1 through Levels.Count. A press at either end changes nothing and skips
            // the save and refresh.
            if (up && dice.Level < dice.Progression.Levels.Count)
            {
                dice.Level++;
                refreshLevel(dialog);
            }
            else if (!up && dice.Level > 1)
            {
                dice.Level--;
                refreshLevel(dialog);
            }
        }

        private void refreshLevel(CheatDialog dialog)
        {
            dialog.Title = View.Dice.Name + " " + View.Dice.Level;
            Dice dice = Player.Data.Find(View.Dice.Name);
            dice.Level = View.Dice.Level;
            Player.SaveNow();
            DiceLevelChanged.Dispatch();

            refreshDice();
        }

        private void unlockDice(IDiceView dice, CheatDialog dialog)
        {
            // If another dice of the same type is already selected, the new one is added
            // unselected.
            List<string> conflicting = AvailableDice.DiceNamesOfSameType(View.Dice.Name);
            bool selected = !Player.Data.IsAnySelected(conflicting);
            Player.Data.Dice.Add(new Dice(View.Dice.Name, View.Dice.StartingLevel, selected));
            Player.SaveNow();
            refreshDice();

            // because dice may now move from bag tile to slot tile, potentially losing resources
            ResourcesChanged.Dispatch();
        }

        private void lockDice(IDiceView dice, CheatDialog dialog)
        {
            // Removes the record found by this view's dice name, then saves and refreshes the
            // item.
            Player.Data.Dice.Remove(Player.Data.Find(View.Dice.Name));
            Player.SaveNow();
            refreshDice();
        }

    }
}
