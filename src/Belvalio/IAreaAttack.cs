/*
 * Adds read-only settings to IGridTargetingSkill: two monster flags, a damage delay and per-tile
 * damage.
 */
namespace Belvalio
{
	public interface IAreaAttack: IGridTargetingSkill
	{
		bool RequireMonster { get; }
		bool TargetMonster { get; }
		float DamageDelay { get; }
		bool DamageEachTile { get; }
	}
}
