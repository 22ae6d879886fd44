/*
 * A counter that can be cancelled and that reports its remaining time as strings to handlers; the
 * registration calls return an ICounter so that they can be chained.
 */
using System;
using fertilizer;
using strange.extensions.promise.api;
using UnityEngine;

namespace Belvalio
{
	public interface ICounter
	{
		void Cancel ();

		ICounter OnRemainingTimeChanged (Action<string> handler);

		void RemoveTimeChanged (Action<string> handler);

		ICounter OnComplete (Action handler);

		long RemainingTime { get; }

		ICounterFormatter Formatter { get; set; }
	}
}
