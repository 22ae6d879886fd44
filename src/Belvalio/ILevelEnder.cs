/*
 * Level-end state. EndLevel and ForceEnd both take a win flag, and ForceEnded reports the forced
 * path separately from End.
 */
namespace Belvalio
{
    public interface ILevelEnder
    {
        bool End { get; }
        bool Victory { get; }
        void EndLevel(bool win);

        bool Failure { get; }

        bool SupportRevive { get; }

        void ForceEnd(bool win);
        bool ForceEnded { get; }
    }
}
