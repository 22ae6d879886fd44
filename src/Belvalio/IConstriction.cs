/*
 * A player skill that adds one effect, exposed as LocksIncreaseEffect.
 */
using UnityEngine;


namespace Belvalio
{
	public interface IConstriction : IPlayerSkill
	{
		IEffect LocksIncreaseEffect { get; }
	}
}
