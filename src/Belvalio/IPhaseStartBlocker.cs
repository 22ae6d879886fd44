/*
 * Exposes a single read-only Block flag for callers to poll and holds no other state.
 */
namespace Belvalio
{
    public interface IPhaseStartBlocker
    {
        bool Block { get; }
    }
}
