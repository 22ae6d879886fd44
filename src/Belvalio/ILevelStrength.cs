/*
 * Read-only strength figures: a float critical chance, a float force multiplier, and integer
 * health, defence and attack.
 */
namespace Belvalio
{
    public interface ILevelStrength
    {
        float CriticalChance { get; }
        int Health { get; }
        int Defence { get; }
        int Attack { get; }
        float MonsterForceMultiplier { get; }
    }
}
