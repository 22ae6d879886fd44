/*
 * Offer availability: a promise to wait on, a current flag, an active-period check, the current
 * segment and period, and a counter per period.
 */
using strange.extensions.promise.api;
using fertilizer.timer;

namespace Belvalio
{
        public interface IOfferService
        {
            IPromise WaitUntilAvailable { get; }
            bool IsAvailable { get; }

            bool HasActivePeriod { get; }

            IOfferSegment GetCurrentSegment();

            ITimeInterval GetCurrentPeriod();

            ICounter GetCounter(ITimeInterval period);
        }
}
