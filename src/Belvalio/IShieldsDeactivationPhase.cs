/*
 * Phase with a single float DeactivationDelay.
 */
using fertilizer.unity;
using fertilizer.io;

namespace Belvalio
{
    public interface IShieldsDeactivationPhase : IPhase, IExecutable
    {
        float DeactivationDelay { get; }

    }
}
