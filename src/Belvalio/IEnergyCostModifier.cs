/*
 * Changes an integer energy cost or a float refill time left, and gives a display string.
 */
using LitJson;

namespace Belvalio
{
    public interface IEnergyCostModifier
    {
        int Modify(int energyCost);

        string EnergyModifierString { get; }

        float Modify(float energyRefillTimeLeft);
    }
}
