/*
 * Offer configuration: duration and cooldown as TimeSpans, a product ID string, the contents and a
 * segment list.
 */
using System;
using System.Collections.Generic;

namespace Belvalio
{
    public interface IOfferFeature
    {
        TimeSpan OfferDuration { get; }

        TimeSpan OfferCooldown { get; }

        string ProductID { get; }

        IOfferContents Contents { get; }

        List<IOfferSegment> OfferSegments { get; }
    }
}
