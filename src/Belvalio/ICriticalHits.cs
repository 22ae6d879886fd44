/*
 * Settings for critical hit chance: a base chance, increase and decrease steps, a change value,
 * bounds and a flag for partial steps.
 */
using fertilizer;
using UnityEngine;

namespace Belvalio
{
	public interface ICriticalHits
	{
		float BaseChance { get; }

		float IncreaseStep { get; }

		float DecreaseStep { get; }

		float Change { get; }

		float Min { get; }

		float Max { get; }

		bool AllowPartialSteps { get; }
	}
}
