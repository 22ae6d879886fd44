/*
 * Executable phase exposing a single count-down effect.
 */
using fertilizer;

namespace Belvalio
{
    public interface IMonsterSkillChargingPhase : IPhase, IExecutable
    {
        IEffect CountDownEffect { get; }
    }
}
