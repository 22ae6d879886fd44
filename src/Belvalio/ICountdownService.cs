/*
 * Creates counters that run for a duration, either from now or from a given long start time; each
 * call takes an optional crossContext flag that defaults to false.
 */
using System;
using fertilizer;
using fertilizer.serializer;
using UnityEngine;
using fertilizer.livefeature;
using fertilizer.net;
using fertilizer.notifications;
using fertilizer.time;

namespace Belvalio
{
	public interface ICountdownService
	{
		ICounter Countdown (TimeSpan duration, bool crossContext = false);

		ICounter CountdownSince (TimeSpan duration, long since, bool crossContext = false);
	}
}
