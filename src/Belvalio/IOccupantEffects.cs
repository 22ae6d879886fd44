/*
 * Set of occupant effects for replace, death, damage, stop, spawn and recipe events, with frame
 * variants. Combine takes another set and returns an IOccupantEffects.
 */
using fertilizer;

namespace Belvalio
{
    public interface IOccupantEffects
    {
        IEffect ReplaceEffect { get; }
        IEffect DeathEffect { get; }
        IEffect DamageEffect { get; }
        IEffect DeathSupportEffect { get; }
        IEffect FrameDeathEffect { get; }
        IEffect StopEffect { get; }
        IEffect FrameStopEffect { get; }
        IEffect SpawnEffect { get; }
        IEffect RecipeRefreshEffect { get; }
        IEffect RecipeActivationEffect { get; }
        IOccupantEffects Combine(IOccupantEffects occupantEffects);
    }
}
