/*
 * Adds a cheat menu to the dice bag info dialog. A half-second long press opens a cheat dialog
 * titled with the shown dice's name and level and offering Level Up and Level Down. Each accepted
 * step changes the view's dice level, copies it into the player's saved dice of the same name,
 * saves at once and dispatches DiceLevelChanged. A step that would leave the allowed range changes
 * and saves nothing.
 */
using fertilizer.sync;
using judo;
using System.Collections.Generic;

namespace Belvalio.Cheat
{
    public class DiceBagInfoDialogCheatMediator : DiceBagInfoDialogMediator
    {
        private CheatTextButton<bool> levelUp;
        private CheatTextButton<bool> levelDown;

        [Inject]
        public CheatDialogSignal CheatDialog { get; set; }
        [Inject]
        public IAvailableDice AvailableDice { get; set; }
        [Inject]
        public ISyncable<Player> Player { get; set; }

        public override void OnRegister()
        {
            base.OnRegister();

            UIToggler sensor = gameObject.AddComponent<UIToggler>();
            sensor.AddLongPressListener(toggle, 0.5f);
        }

        private void toggle()
        {
            List<ICheatItem> buttons = new List<ICheatItem>();
            // The bool value given here is handed back to doLevelChange as its direction: true
            // means up.
            levelUp = new CheatTextButton<bool>("Level Up", doLevelChange, true, false);
            buttons.Add(levelUp);
            levelDown = new CheatTextButton<bool>("Level Down", doLevelChange, false, false);
            buttons.Add(levelDown);

            CheatDialog.Dispatch(View.DiceView.Name + " " + View.DiceView.Level, buttons, () =>
            {
                // nothing at all, but it is compulsory
            });
        }

        private void doLevelChange(bool up, CheatDialog dialog)
        {
            IDiceView dice = View.DiceView;
            if (up)
            {
                // Level stays within 1 to Levels.Count. For example, with 5 levels a dice already
                // at 5 ignores Level Up.
                if (dice.Level < dice.Progression.Levels.Count)
                {
                    dice.Level++;
                    refresh(dialog);
                }
            }
            else
            {
                if (dice.Level > 1)
                {
                    dice.Level--;
                    refresh(dialog);
                }
            }
        }

        private void refresh(CheatDialog dialog)
        {
            IDiceView dice = View.DiceView;
            // The open dialog's title is rewritten in place so it shows the new level without
            // reopening.
            dialog.Title = dice.Name + " " + dice.Level;
            Dice playerDice = Player.Data.Find(dice.Name);
            // Copies the view's level into the player's record and saves immediately, so the
            // change persists even if the dialog is dismissed.
            playerDice.Level = dice.Level;
            Player.SaveNow();
            DiceLevelChanged.Dispatch();
        }
    }
}
