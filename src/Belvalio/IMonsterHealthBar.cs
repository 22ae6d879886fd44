using fertilizer.io;
using fertilizer.unity;
using strange.extensions.mediation.api;
using strange.extensions.promise.api;
using strange.extensions.signal.impl;
using System.Collections.Generic;
using UnityEngine;

namespace Belvalio
{
    /// <summary>
    /// Health bar made of icons; each icon covers StepsPerItem steps.
    /// </summary>
    public interface IMonsterHealthBar : IComponent, IView
    {
        /// <summary>
        /// Current is the bar's value; Max is a settable limit below AbsoluteMax.
        /// </summary>
        int Current { get; }
        int Max { get; set; }
        int AbsoluteMaxValue { get; }
        int StepsPerItem { get; set; }
        List<ValueChanged> Listeners { get; }
        int AbsoluteMax { get; }

        /// <summary>
        /// Modify adds the given amount; SetValue sets an absolute value. Both animate and return a
        /// promise.
        /// </summary>
        IPromise Modify(int val);

        /// <summary>
        /// Modifies the bar by a given amount
        /// </summary>
        /// <param name="val">Positive for rise, negative for decrease</param>
        /// <param name="delay">Seconds of delaying will be applied for each modified icon</param>
        IPromise Modify(int val, float delay, IEffect effect);

        IPromise Modify(int val, IEffect effect);

        /// <summary>
        /// delay is applied per icon, so total time grows with the size of the change.
        /// </summary>
        IPromise SetValue(int val, float delay, IEffect effect);

        IPromise SetValue(int val, float delay);

        IPromise SetValue(int val, IEffect effect);

        IPromise SetValue(int val);

        /// <summary>
        /// Sets the value with no animation and no promise.
        /// </summary>
        void SetValueInstant(int val);

        /// <summary>
        /// Initialize sets the starting value, which InitialValue then reports.
        /// </summary>
        void Initialize(int toValue);

        /// <summary>
        /// Load before playing IncreaseEffect or DecreaseEffect.
        /// </summary>
        void Load(IResourceManager resourceManager);
        IEffect IncreaseEffect { get; }
        IEffect DecreaseEffect { get; }

        int InitialValue { get; }
    }
}
