/*
 * An area attack level that also specifies armor damage as an integer.
 */
using fertilizer;

namespace Belvalio
{
	public interface ICorrodeLevel : IAreaAttackLevel
	{
		int ArmorDamage { get; }
	}
}
