/*
 * Opens the dice bag info dialog for one dice view and gives it the callback to run with that dice
 * when it closes.
 */
using System;

namespace Belvalio
{
    public class DiceBagInfoDialogCommand : DialogCommand<IDiceBagInfoDialog>
    {
        private readonly IDiceView diceView;
        private readonly Action<IDiceView> onClose;

        /// <summary>
        /// The base dialog command receives null options.
        /// </summary>
        [Construct]
        public DiceBagInfoDialogCommand(IDiceView diceView, Action<IDiceView> onClose) : base(null)
        {
            this.diceView = diceView;
            this.onClose = onClose;
        }

        protected override void onShow(IDiceBagInfoDialog dialog)
        {
            this.dialog.DiceView = diceView;
            this.dialog.OnClose = onClose;
        }
    }
}
