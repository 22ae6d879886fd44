/*
 * View over a value of type T. Change returns a promise, Value can also be set directly, and a
 * changed Color can be reverted to the original.
 */
using fertilizer;
using fertilizer.unity;
using strange.extensions.promise.api;
using strange.extensions.mediation.api;
using UnityEngine;

namespace Belvalio
{
    public interface ILivingText<T> : IHasEffect, IComponent, IView
    {
        IPromise Change(T toValue);
        T Value { get; set; }
        Color Color { get; set; }
        void RevertToOriginalColor();
    }
}
