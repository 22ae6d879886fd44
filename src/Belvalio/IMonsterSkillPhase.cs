/*
 * Phase with two float delays, an integer activation charge and an indicator effect.
 */
using fertilizer;

namespace Belvalio
{
    public interface IMonsterSkillPhase : IPhase, IExecutable
    {
        float SkillDelay { get; }

        float ActivationDelay { get; }

        int ActivateSkillCharge { get; }

        IEffect ActivateIndicatorEffect { get; }
    }
}
