/*
 * A meta tutorial with three string steps, a dice info position and a hand rotation value.
 */
using UnityEngine;

namespace Belvalio
{
    public interface IDiceHuntTutorial : IMetaTutorial
    {
        string PressGacha { get; }
        string PlayLevel { get; }
        string PressDice { get; }
        Vector2 SelectDiceInfoPos { get; }
        float GachaExitHandRotation { get; }
    }
}
