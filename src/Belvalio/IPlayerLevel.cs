/*
 * Read-only integer settings describing one player level, covering experience, energy, dice limits
 * and free rolls. It has no methods, so implementers act as plain data holders.
 */
namespace Belvalio
{
    public interface IPlayerLevel
    {
        int RequiredExperience { get; }

        int MaxEnergy { get; }

        int MaxDiceLevel { get; }

        int EnergyIncrease { get; }

        int FreeGachaRolls { get; }

        int DiceSlots { get; }

        int EnergyRefreshSpeed { get; }

    }
}
