/*
 * Holds the gold loot and the list of slots for daily levels.
 */
using System.Collections.Generic;

namespace Belvalio
{
	public interface IDailyLevelConfiguration
	{
		IOccupantLoot GoldLoot { get; }

		List<IDailyLevelSlot> Slots { get; }
	}
}
