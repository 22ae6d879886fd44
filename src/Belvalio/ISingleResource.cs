/*
 * Display for one resource amount. The amount can be set directly, raised through Add with a
 * world-space source position and optional delay, or changed through Change with an integer delta.
 * Add and Change return promises, and the particle attractor and particle system are exposed.
 */
using UnityEngine;
using UnityEngine.UI;
using strange.extensions.mediation.api;
using fertilizer.unity;
using strange.extensions.promise.api;
using UnityEngine.Events;

namespace Belvalio
{
    public interface ISingleResource : IHighlightable, IHideable
    {

        int Amount { get; set; }

        ParticleAttractor ParticleAttractor { get; }

        ParticleSystem Particles { get; }
        
        IPromise Add(int amount, Vector3 sourceWorldPos);
        IPromise Add(int amount, Vector3 sourceWorldPos, float delay);
        IPromise Change(int delta);
    }
}
