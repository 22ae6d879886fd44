/*
 * Names the states an event can be in; Scheduled, the first value, is the default.
 */
using UnityEngine;

namespace Belvalio
{
	public enum EventStatus
	{
		Scheduled,
		Active,
		Completed,
		Passive
	}
}
