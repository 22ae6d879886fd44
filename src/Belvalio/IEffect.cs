/*
 * Playable effect that is also an IExecutable. It has a duration that can take a speed, typed
 * Filter calls that return lists of IEffect subtypes, and Play overloads that differ only in speed
 * and targets. Every Play overload returns an IEffector for following that run.
 */
using System.Collections.Generic;
using System;
using fertilizer;
using UnityEngine;

namespace Belvalio
{
    public interface IEffect : IExecutable
    {
        float Duration { get; }
        float GetDuration(float speed);
        float GetDuration();

        List<T> Filter<T>() where T : class, IEffect;
        List<T> Filter<T>(Func<T, bool> filter) where T : class, IEffect;

        IEffector Play(float speed, GameObject obj);
        IEffector Play(GameObject obj);
        IEffector Play();
        IEffector Play(GameObject[] objects);
    }
}
