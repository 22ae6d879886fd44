/*
 * Declares the signal and the command for the first purchase dialog. The command only shows the
 * dialog when the payments store reports that it is ready.
 */
using strange.extensions.command.impl;
using strange.extensions.signal.impl;
using UnityEngine.UI;

namespace Belvalio
{
    public class FirstPurchaseDialogSignal : DialogSignal
    {
        
    }
    
    
    public class FirstPurchaseDialogCommand : DialogCommand<IFirstPurchaseDialog>
    {
        [Inject]
        public fertilizer.payments.IStore Store { get; set; }
        
        public FirstPurchaseDialogCommand(DialogOptions options) : base(options)
        {
        }

        public override void Execute()
        {
            // When the store is not ready, the dialog is never opened and only an error is logged.
            if (Store.IsReady)
            {
                base.Execute();
            }
            else
            {
                fertilizer.debug.Log.Error("Tried to open shop, but payments are not available.\n" +
                                           "\t\t\t\t\tThe entry point should be disabled in this case.");
            }
        }
    }
}
