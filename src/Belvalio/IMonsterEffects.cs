/*
 * Occupant effects extended with attack and attack-support effects.
 */
using fertilizer;

namespace Belvalio
{
    public interface IMonsterEffects : IOccupantEffects
    {
        IEffect AttackEffect { get; }
        IEffect AttackSupportEffect { get; }
    }
}
