/*
 * Registers and unregisters dice views for lifting, with a vertical movement flag.
 */
using UnityEngine;

namespace Belvalio
{
	public interface IDiceLifter
	{
		bool VerticalMovement { get; }

		void Register (IDiceView dice);

		void Unregister (IDiceView dice);
	}
}
