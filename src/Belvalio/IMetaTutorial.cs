/*
 * Executable tutorial adding a ForceShow flag and a float hand delay.
 */
using fertilizer.io;

namespace Belvalio
{
    public interface IMetaTutorial : ITutorial, IExecutable
    {
        bool ForceShow { get; }

        float HandDelay { get; }
    }
}
