/*
 * Motion settings for cascading: a moving flag, initial and maximum speed, acceleration and a
 * delay range.
 */
using fertilizer;
using UnityEngine;

namespace Belvalio
{
	public interface ICascadeRule
	{
		bool Moving { get; }

		float Acceleration { get; }

		float InitialSpeed { get; }

		float MaxSpeed { get; }

		Range Delay { get; }
	}
}
