/*
 * Names the element kinds; NoElement, the first value, is the default.
 */
using UnityEngine;

namespace Belvalio
{
	public enum ElementType
	{
		NoElement,
		Fire,
		Water,
		Earth,
		Air,
		Chaos
	}
}
