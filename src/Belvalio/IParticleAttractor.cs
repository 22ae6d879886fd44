/*
 * Declares a component that works on a Unity ParticleSystem and reports the end of its work
 * through strange promises. The two LaunchAndAttract overloads take an amount of particles, one of
 * them also a position. The Attract overloads take an existing system plus a destroy flag, a
 * position callback or a bool condition over the system. OnComplete is a settable callback kept
 * apart from the returned promises.
 */
using UnityEngine;
using fertilizer.unity;
using strange.extensions.mediation.api;
using fertilizer.io;
using strange.extensions.promise.api;
using System;

namespace Belvalio
{
    public interface IParticleAttractor
    {

        IPromise LaunchAndAttract(ParticleSystem particleSystem, int amount);
        IPromise LaunchAndAttract(ParticleSystem particleSystem, int amount, Vector3 position);

        IPromise Attract(ParticleSystem particleSystem);
        IPromise Attract(ParticleSystem particleSystem, bool destroyOnComplete);
        IPromise Attract(ParticleSystem particleSystem, Action<Vector3> onUpdate);
        IPromise Attract(ParticleSystem particleSystem, Func<ParticleSystem, bool> condition);
        Action OnComplete { get; set; }


    }
}
