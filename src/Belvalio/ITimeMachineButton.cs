/*
 * Exposes one Unity UI Button.
 */
using UnityEngine.UI;

namespace Belvalio
{
    public interface ITimeMachineButton
    {
        Button Button { get; }

    }
}
