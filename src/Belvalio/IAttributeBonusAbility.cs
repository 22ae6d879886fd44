/*
 * A passive ability that exposes three float multipliers: attack, health and defence.
 */
namespace Belvalio
{
    public interface IAttributeBonusAbility : IPassiveAbility
    {
        float AttackMultiplier { get; }
        float HealthMultiplier { get; }
        float DefenceMultiplier { get; }
    }
}
