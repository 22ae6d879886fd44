/*
 * Ordered phases and sub-phases with lookup by generic type and by index, plus before and after
 * checks against a phase System.Type.
 */
using fertilizer.unity;
using System.Collections.Generic;

namespace Belvalio
{
    public interface IExecutionOrder
    {
        List<IPhase> SubPhases { get; }
        List<IPhase> Phases { get; }
        P GetPhase<P>() where P : IPhase;

        int IndexOf(IPhase phase);

        bool IsBefore(IPhase phase, System.Type otherType);

        bool IsAfter(IPhase phase, System.Type otherType);
    }
}
