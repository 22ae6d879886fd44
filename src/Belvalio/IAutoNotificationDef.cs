/*
 * A notification definition that also carries the time left until it triggers.
 */
using System;

namespace Belvalio
{
	public interface IAutoNotificationDef : INotificationDef
	{
		TimeSpan TimeUntilTrigger { get; }
	}
}
