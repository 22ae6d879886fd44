/*
 * Offer service with an Available promise that resolves with the service itself. It exposes an
 * Active flag, an Activate call returning a bool, the offer data, and the time until a given
 * interval changes.
 */
using System;
using LitJson;
using strange.extensions.promise.api;
using fertilizer.timer;

namespace Belvalio
{
	public interface IFirstPurchaseService
	{
        IPromise<IFirstPurchaseService> Available { get; } 

        bool Active { get; }
        
        ITimeInterval GetCurrentPeriod();

		bool Activate();

        IFirstPurchase FirstPurchaseFeature { get; }

        TimeSpan GetTimeUntilChange(ITimeInterval time);
	}
}
