/*
 * A recipe with replace and auto-retarget flags, adjacent damage, pulse delay and speed, and death
 * and health-damage effects.
 */
namespace Belvalio
{
	public interface IDestroyRecipe : IRecipe
	{
		bool AllowReplace { get; }
		int AdjacentDamage { get; }
		float PulseDelay { get; }
		float PulseSpeed { get; }
		bool AutoRetarget { get; }
        IEffect OverrideDeathEffect { get; }
        IEffect MonsterHealthDamageEffect { get; }

    }
}
