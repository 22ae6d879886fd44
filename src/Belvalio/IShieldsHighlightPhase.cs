/*
 * Phase with a shield delay, a highlight duration, a targeting effect for shields and a highlight
 * sound.
 */
using fertilizer.io;

namespace Belvalio
{
    public interface IShieldsHighlightPhase : IPhase, IExecutable
    {
        float ShieldDelay { get; }
        float HighlightDuration { get; }
        ITargetingEffect ShieldEffect { get; }
        SoundEffect HighlightSound { get; }

    }
}
