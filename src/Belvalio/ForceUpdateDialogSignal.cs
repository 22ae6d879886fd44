/*
 * Declares the signal and the command that show the force update dialog through the shared dialog
 * machinery.
 */
using strange.extensions.command.impl;
using strange.extensions.signal.impl;
using UnityEngine.UI;

namespace Belvalio
{
    public class ForceUpdateDialogSignal : DialogSignal
    {
			
    }
    
    
    public class ForceUpdateDialogCommand : DialogCommand<IForceUpdateDialog>
    {
        public ForceUpdateDialogCommand(DialogOptions options) : base(options)
        {
        }
    }    
}
