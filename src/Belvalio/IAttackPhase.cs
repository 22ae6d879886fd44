/*
 * A phase with attack delays, an end-on-kill flag, and an effect chosen by the critical flag.
 */
namespace Belvalio
{
	public interface IAttackPhase : IPhase
	{
		float AttackDelay { get; }
		float CriticalAttackDelay { get; }
		bool EndOnKill { get; }

        IEffect GetEffect(bool critical);
	}
}
