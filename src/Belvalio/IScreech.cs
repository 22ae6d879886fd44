/*
 * Grid-targeting player skill with a single float ScreechDelay.
 */
namespace Belvalio
{
    public interface IScreech : IGridTargetingSkill, IPlayerSkill
    {
        float ScreechDelay { get; }
    }
}
