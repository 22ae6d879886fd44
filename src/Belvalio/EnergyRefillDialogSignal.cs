/*
 * Declares the signal and the command that show the energy refill dialog through the shared dialog
 * machinery.
 */
using strange.extensions.command.impl;
using strange.extensions.signal.impl;
using UnityEngine.UI;

namespace Belvalio
{
    public class EnergyRefillDialogSignal : DialogSignal
    {
        
    }
    
    
    public class EnergyRefillDialogCommand : DialogCommand<IEnergyRefillDialog>
    {
        public EnergyRefillDialogCommand(DialogOptions options) : base(options)
        {
        }
    }
}
