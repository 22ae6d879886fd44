/*
 * Pulls the particles of a particle system toward this object's position and reports through a
 * promise when the pull is done. Attract starts a coroutine that waits for the configured delay,
 * then each frame steers every live particle, removes those within catchDistance, and repeats
 * while its end condition holds. LaunchAndAttract first clones a system under this object and
 * emits particles into it. When the loop ends, the system's object is destroyed if requested, then
 * the promise and the OnComplete action are called.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using strange.extensions.promise.api;
using strange.extensions.promise.impl;
using fertilizer.util;
using UnityEngine;
using Object = UnityEngine.Object;

namespace fertilizer.unity
{
    public class ParticleAttractor : MonoBehaviour, IParticleAttractor, Belvalio.IParticleAttractor
    {
        [SerializeField] private float acceleration;
        [SerializeField] private float turnSpeed;
        [SerializeField] private float delay;
        [SerializeField] private float catchDistance;

        private void OnDrawGizmosSelected()
        {
            Gizmos.color = new Color(0f, 0f, 1f, 0.25f);
            Gizmos.DrawSphere(gameObject.transform.position, catchDistance);
        }

        // < IParticleAttractor >

        public Action OnComplete { get; set; }

        public void Clone(ParticleAttractor other)
        {
            acceleration = other.acceleration;
            turnSpeed = other.turnSpeed;
            delay = other.delay;
            catchDistance = other.catchDistance;
        }

        public IPromise LaunchAndAttract(ParticleSystem particleSystem, int amount)
        {
            return LaunchAndAttract(particleSystem, amount, particleSystem.transform.position);
        }

        public IPromise LaunchAndAttract(ParticleSystem particleSystem, int amount, Vector3 position)
        {
            var instance = Object.Instantiate(particleSystem);
            instance.transform.SetParent(transform);
            instance.transform.position = position;
            instance.transform.SetWorldScale(particleSystem.transform.lossyScale);
            instance.Emit(amount);
            return Attract(instance);
        }

        public IPromise Attract(ParticleSystem particleSystem)
        {
            return Attract(particleSystem, null, null);
        }

        public IPromise Attract(ParticleSystem particleSystem, bool destroyOnComplete)
        {
            return Attract(particleSystem, null, null, destroyOnComplete);
        }

        public IPromise Attract(ParticleSystem particleSystem, Action<Vector3> onUpdate)
        {
            return Attract(particleSystem, onUpdate, null);
        }

        public IPromise Attract(ParticleSystem particleSystem, Func<ParticleSystem, bool> condition)
        {
            return Attract(particleSystem, null, condition);
        }

        private IPromise Attract(ParticleSystem particleSystem, Action<Vector3> onUpdate, Func<ParticleSystem, bool> condition)
        {
            return Attract(particleSystem, onUpdate, condition, true);
        }

        /// <summary>
        /// Every public Attract overload ends here, and all of them except Attract(system, bool)
        /// pass destroyOnComplete as true; the promise is dispatched only when the coroutine
        /// finishes.
        /// </summary>
        private IPromise Attract(ParticleSystem particleSystem, Action<Vector3> onUpdate, Func<ParticleSystem, bool> condition, bool destroyOnComplete)
        {
            var promise = new Promise();
            StartCoroutine(collectRoutine(particleSystem, onUpdate, promise.Dispatch, destroyOnComplete, condition));
            return promise;
        }

        // < IParticleAttractor >

        protected IEnumerator collectRoutine(ParticleSystem particleSystem, Action<Vector3> onUpdate, Action onComplete, bool destroyOnComplete, Func<ParticleSystem, bool> condition)
        {
            yield return new WaitForSeconds(delay);

            // The particle buffer is sized once to the system's maximum and reused on every frame.
            var particles = new ParticleSystem.Particle[particleSystem.maxParticles];
            var uncaughtParticles = new List<ParticleSystem.Particle>(particleSystem.maxParticles);
            // Without a condition the loop runs until no uncaught particle is left; a given
            // condition replaces that test, so the loop may end with particles still flying or
            // keep going after all are caught.
            var endCondition = condition ?? ((p) => uncaughtParticles.Count > 0);

            // Each pass runs at least once and ends its frame with yield; the loop goes on while
            // Is.NotNull holds for the system and the end condition is true.
            do
            {
                particleSystem.GetParticles(particles);
                uncaughtParticles.Clear();

                // Only the first particleCount entries are live; a caught particle is reported to
                // onUpdate with its position and then left out.
                for (var i = 0; i < particleSystem.particleCount; ++i)
                {
                    var caught = updateParticle(ref particles[i]);
                    if (!caught)
                    {
                        uncaughtParticles.Add(particles[i]);
                    }
                    else if (onUpdate != null)
                    {
                        onUpdate(particles[i].position);
                    }
                }

                // Writing back only the uncaught particles removes the caught ones from the
                // system.
                particleSystem.SetParticles(uncaughtParticles.ToArray(), uncaughtParticles.Count);
                yield return null;
            }
            while (Is.NotNull(particleSystem) && endCondition(particleSystem));

            if (Is.NotNull(particleSystem) && destroyOnComplete)
            {
                Destroy(particleSystem.gameObject);
            }

            if (onComplete != null)
            {
                onComplete();
            }

            if (OnComplete != null)
            {
                OnComplete();
            }
        }

        /// <summary>
        /// Returns true when the particle is within catchDistance of this object; otherwise it
        /// turns and rescales the particle's velocity and returns false.
        /// </summary>
        private bool updateParticle(ref ParticleSystem.Particle particle)
        {
            var catchPosition = gameObject.transform.position;
            var distance = Vector3.Distance(particle.position, catchPosition);
            if (distance < catchDistance)
            {
                return true;
            }

            var nextDistance = Vector3.Distance(particle.position + particle.velocity*Time.deltaTime, catchPosition);
            // A particle whose next step takes it farther away is scaled by the reciprocal, and
            // one heading closer by acceleration itself. Example: with acceleration 1.1, an
            // approaching particle at speed 10 goes to 11 and a receding one to about 9.09.
            var acceleration = nextDistance > distance ? 1/this.acceleration : this.acceleration;
            var turnAmount = turnSpeed*Time.deltaTime;
            var diff = catchPosition - particle.position;
            // With a magnitude delta of zero, the velocity turns by at most turnSpeed times
            // deltaTime radians toward the target and keeps its speed.
            var velocity = Vector3.RotateTowards(particle.velocity, diff, turnAmount, 0f);
            velocity.Scale(new Vector3(acceleration, acceleration, acceleration));
            particle.velocity = velocity;
            return false;
        }
    }
}
