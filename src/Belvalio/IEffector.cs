/*
 * Handle on a playing effect. ForEach and the When overloads register reactions filtered by
 * EffectLifecycle, by effect type or by a predicate, and some carry a payload of type P.
 * OnComplete, Then and ThenP chain onto the Promise it exposes, and Stop and Playing control and
 * report the run.
 */
using strange.extensions.promise.api;
using System;
using fertilizer;

namespace Belvalio
{
    public interface IEffector
    {
        IEffector ForEach(Action<IEffect, EffectLifecycle, UnityEngine.GameObject> doAction);

        /// <summary>
        /// The first lifecycle parameter is required before the params array, so at least one
        /// lifecycle must be passed.
        /// </summary>
        IWhenEffect When(EffectLifecycle lifecycle, params EffectLifecycle[] lifecycles);

        IWhenEffect When(Func<IEffect, bool> whenFilter, params EffectLifecycle[] lifecycle);

        IWhenEffect When<E>(Func<E, bool> whenFilter, params EffectLifecycle[] lifecycle) where E : IEffect;

        IWhenEffect<P> When<P>(P payload, params EffectLifecycle[] lifecycle);

        IWhenEffect<P> When<P>(P payload, Func<P, bool> whenFilter, params EffectLifecycle[] lifecycle);

        IWhenEffect<P> When<P, E>(P payload, Func<E, bool> whenFilter, params EffectLifecycle[] lifecycle) where E : IEffect;

        IWhenEffect OnComplete(Action onComplete);
        IWhenEffect<P> OnComplete<P>(P payload, Action<P> onComplete);

        void Stop();

        bool Playing { get; }

        IPromise Promise { get; }

        /// <summary>
        /// OnEffect takes the same three values that the ForEach action receives: effect, lifecycle
        /// and GameObject.
        /// </summary>
        void OnEffect(IEffect effect, EffectLifecycle lifecycle, UnityEngine.GameObject effectObject);

        IPromise Then(Action action);

        IPromise ThenP(Func<IPromise> action);

        IPromise<T> ThenP<T>(Func<IPromise<T>> action);
    }
}
