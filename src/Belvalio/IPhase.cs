/*
 * Executable step carrying float delays before and after it and a PhaseTime value.
 */
namespace Belvalio
{
    public interface IPhase : IExecutable
    {
        float DelayBefore { get; }
        float DelayAfter { get; }
        PhaseTime PhaseTime { get; }
    }
}
