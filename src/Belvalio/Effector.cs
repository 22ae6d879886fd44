/*
 * Follows one playback. Players call OnEffect at each lifecycle point; listeners added with
 * ForEach hear every call in the order they were added. The first Complete dispatches the promise,
 * and Stop fails it instead; Then and ThenP chain on that promise.
 */
using System;
using System.Collections.Generic;
using fertilizer.promise;
using strange.extensions.promise.api;
using strange.extensions.promise.impl;
using UnityEngine;

namespace Belvalio
{
	/// <summary>
	/// Follows one playing effect: its listeners hear each lifecycle point, and its promise is
	/// fulfilled when the effect completes.
	/// </summary>
	public class Effector : IEffector
	{
		private readonly Promise promise = new Promise();
		private readonly List<Action<IEffect, EffectLifecycle, GameObject>> listeners = new List<Action<IEffect, EffectLifecycle, GameObject>>();

		public IPromise Promise { get { return promise; } }

		/// <summary>
		/// Becomes false once the promise is dispatched or failed by Stop.
		/// </summary>
		public bool Playing { get { return promise.State == PromiseState.Pending; } }

		public IEffector ForEach(Action<IEffect, EffectLifecycle, GameObject> doAction)
		{
			// A listener added late doesn't hear points reported before it; returning this lets
			// calls chain.
			listeners.Add(doAction);
			return this;
		}

		public void OnEffect(IEffect effect, EffectLifecycle lifecycle, GameObject effectObject)
		{
			// Listeners run before the dispatch, so they see Complete before any Then callback; an
			// exception from a listener skips the dispatch.
			listeners.ForEach(listener => listener(effect, lifecycle, effectObject));
			// The Playing check keeps a second Complete, or one after Stop, from dispatching
			// again.
			if (lifecycle == EffectLifecycle.Complete && Playing)
			{
				promise.Dispatch();
			}
		}

		public void Stop()
		{
			promise.ReportFail(new OperationCanceledException("The effect was stopped."));
		}

		public IPromise Then(Action action)
		{
			return promise.Then(action);
		}

		public IPromise ThenP(Func<IPromise> action)
		{
			return promise.ThenP(action);
		}

		public IPromise<T> ThenP<T>(Func<IPromise<T>> action)
		{
			var chained = new Promise<T>();
			// The chained promise resolves with the value of the action's promise; it stays
			// pending if either promise fails.
			promise.Then(() => action().Then(chained.Dispatch));
			return chained;
		}

		public IWhenEffect When(EffectLifecycle lifecycle, params EffectLifecycle[] lifecycles)
		{
			throw new NotImplementedException();
		}

		public IWhenEffect When(Func<IEffect, bool> whenFilter, params EffectLifecycle[] lifecycle)
		{
			throw new NotImplementedException();
		}

		public IWhenEffect When<E>(Func<E, bool> whenFilter, params EffectLifecycle[] lifecycle) where E : IEffect
		{
			throw new NotImplementedException();
		}

		public IWhenEffect<P> When<P>(P payload, params EffectLifecycle[] lifecycle)
		{
			throw new NotImplementedException();
		}

		public IWhenEffect<P> When<P>(P payload, Func<P, bool> whenFilter, params EffectLifecycle[] lifecycle)
		{
			throw new NotImplementedException();
		}

		public IWhenEffect<P> When<P, E>(P payload, Func<E, bool> whenFilter, params EffectLifecycle[] lifecycle) where E : IEffect
		{
			throw new NotImplementedException();
		}

		public IWhenEffect OnComplete(Action onComplete)
		{
			throw new NotImplementedException();
		}

		public IWhenEffect<P> OnComplete<P>(P payload, Action<P> onComplete)
		{
			throw new NotImplementedException();
		}
	}
}
