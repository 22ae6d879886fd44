/*
 * A level balancer whose force multiplier can be read and set.
 */
using UnityEngine;

namespace Belvalio
{
	public interface IDailyLevelBalancer : ILevelBalancer
	{
		float ForceMultiplier { get; set; }
	}
}
