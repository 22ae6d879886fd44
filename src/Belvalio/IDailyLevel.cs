/*
 * A level tied to a day of the week, with element settings, a configuration, slots that can be
 * looked up by progress, and a settable Playable flag.
 */
using System;
using System.Collections.Generic;

namespace Belvalio
{
	public interface IDailyLevel
	{
		ElementType FortunesFavor { get; }

		ElementType Shards { get; }

		IDailyLevelConfiguration Config { get; }

		DayOfWeek DayOfWeek { get; }

		IDailyLevelSlot GetSlot (int progress);

		List<IDailyLevelSlot> Slots { get; }

		bool Playable { get; set; }
	}
}
