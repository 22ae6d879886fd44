/*
 * Executor that plays one effect over a set of GameObjects at a given speed. It reports back
 * through an IEffector callback and exposes a Promise. NotifyLifecycle passes an effect's
 * lifecycle stage along with its objects, and players can nest through the settable Parent. Stop
 * and Release are separate calls, and Released is a Unity event carrying the player.
 */
using fertilizer.unity;
using fertilizer.io;
using UnityEngine;
using UnityEngine.Events;
using strange.extensions.promise.api;

namespace Belvalio
{
    public interface ISingleEffectPlayer : IExecutor, IExecutable
    {

        bool Transient { get; }

        void Play(float speed, IEffector callback, params GameObject[] gameObjects);

        IPromise Promise { get; }

        void NotifyLifecycle(IEffect effect, EffectLifecycle lifecycle, GameObject[] gameObjects);

        ISingleEffectPlayer Parent { get; set; }

        void Stop();

        UnityEvent<ISingleEffectPlayer> Released { get; }

        void Release ();

    }
}
