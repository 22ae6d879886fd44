/*
 * Area attack skill adding an attack delay, a division count, a random-start flag and an effect
 * for the last shot.
 */
namespace Belvalio
{
    public interface IRainOfArrows : IAreaAttack, IGridTargetingSkill, IPlayerSkill
    {
        float AttackDelay { get; }

        int DivideAttack { get; }

        bool RandomStart { get; }

        IEffect LastShotEffect { get; }

    }
}
