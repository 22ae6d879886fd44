/*
 * Scene effect component whose Play calls return IEffectors and whose PlaySequence returns a plain
 * promise. It also has a Start UnityEvent, a settable SkipSequence flag and SetActive.
 */
using strange.extensions.promise.api;
using strange.extensions.promise.impl;
using UnityEngine.Events;
using UnityEngine;
using fertilizer;

namespace Belvalio
{
    public interface IEffectComponent
    {
        IEffector Play(float speed);
        IEffector Play();
        IPromise PlaySequence(float speed);

        UnityEvent Start { get; }
        bool SkipSequence { get; set; }

        void SetActive(bool active);
    }
}
