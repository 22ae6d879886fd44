/*
 * ICountdown extended with Begin and End UnityEvents and a UnityEvent that carries a float time.
 */
using strange.extensions.promise.api;
using strange.extensions.promise.impl;
using UnityEngine.Events;

namespace Belvalio
{
	public interface IFirstPurchaseCountdown : ICountdown
	{
		UnityEvent Begin { get; }

        UnityEvent End { get; }

        UnityEvent<float> FirstPurchaseTime { get; }
	}
}
