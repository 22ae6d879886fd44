/*
 * Formats counter values as text, either from a major and minor value and unit pair or from a
 * minor one alone.
 */
using fertilizer;
using UnityEngine;

namespace Belvalio
{
	public interface ICounterFormatter
	{
		string Format (int majorValue, string majorUnit, int minorValue, string minorUnit);

		string Format (int minorValue, string minorUnit);
	}
}
