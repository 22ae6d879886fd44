/*
 * Schedule queries that all take the current time from the caller: period start, time to start and
 * end, period number and status.
 */
using System;
using fertilizer;

namespace Belvalio
{
    public interface IEventTiming
    {
        DateTime GetCurrentPeriodStart(DateTime currentTime);

        TimeSpan GetTimeToStart(DateTime currentTime);

        TimeSpan GetTimeToEnd(DateTime currentTime);

        int GetCurrentPeriod(DateTime currentTime);

        EventStatus GetStatus(DateTime currentTime);
    }
}
