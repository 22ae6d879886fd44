/*
 * Area-attacking, grid-targeting player skill with a chain delay and a chain effect.
 */
using fertilizer;

namespace Belvalio
{
    public interface ILightning : IAreaAttack, IGridTargetingSkill, IPlayerSkill, IExecutable
    {
        float ChainDelay { get; }
        IEffect ChainEffect { get; }

    }
}
