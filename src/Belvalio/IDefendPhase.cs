/*
 * A phase that adds only a monster attack delay as a float.
 */
namespace Belvalio
{
	public interface IDefendPhase : IPhase
	{
		float MonsterAttackDelay { get; }
	}
}
