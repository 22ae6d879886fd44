/*
 * Declares the signal and the command that show the rate dialog through the shared dialog
 * machinery.
 */
using strange.extensions.command.impl;
using strange.extensions.signal.impl;
using UnityEngine.UI;

namespace Belvalio
{
    public class RateDialogSignal : DialogSignal
    {
			
    }
    
    
    public class RateDialogCommand : DialogCommand<IRateDialog>
    {
        public RateDialogCommand(DialogOptions options) : base(options)
        {
        }
    }
}
