/*
 * A countdown that can be started and stopped, with a Started promise and an OnComplete event.
 */
using System;
using strange.extensions.promise.api;
using UnityEngine;

namespace Belvalio
{
	public interface ICountdown
	{
		void Start ();

		void Stop ();

		IPromise Started { get; }

		event Action OnComplete;
	}
}
