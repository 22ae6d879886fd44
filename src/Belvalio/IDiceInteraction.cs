/*
 * Turns locking, rolling and examining on or off for the given dice, optionally exclusively, and
 * exposes a Blocked flag and a dice lifter.
 */
using fertilizer;

namespace Belvalio
{
	public interface IDiceInteraction
	{
		void Locking (bool enabled, bool exclusive = false, params IDiceView[] dice);

		void Rolling (bool enabled, bool exclusive = false, params IDiceView[] dice);

		void Examining (bool enabled, bool exclusive = false, params IDiceView[] dice);

		bool Blocked { get; set; }

		IDiceLifter DiceLifter { get; }
	}
}
