/*
 * Delegates playback, duration and filtering to an embedded IEffect that subclasses supply by
 * overriding Embedded. With none embedded, the duration is 0 and Play returns a new Effector that
 * has already completed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Belvalio
{
	/// <summary>
	/// An effect set in a scene or prefab: it plays the inline effect that it embeds; one that
	/// embeds none completes at once.
	/// </summary>
	public class Effect : MonoBehaviour, IEffect
	{
		public virtual IEffect Embedded
		{
			get { return null; }
		}

		public float Duration { get { return GetDuration(); } }

		public float GetDuration(float speed)
		{
			return Embedded == null ? 0 : Embedded.GetDuration(speed);
		}

		public float GetDuration()
		{
			return GetDuration(1);
		}

		public List<T> Filter<T>() where T : class, IEffect
		{
			return Filter<T>(effect => true);
		}

		public List<T> Filter<T>(Func<T, bool> filter) where T : class, IEffect
		{
			var found = Embedded == null ? new List<T>() : Embedded.Filter(filter);
			// This effect goes first, followed by any matches from the embedded effect.
			if (this is T && filter(this as T))
			{
				found.Insert(0, this as T);
			}
			return found;
		}

		public IEffector Play(float speed, GameObject obj)
		{
			if (Embedded != null)
			{
				return Embedded.Play(speed, obj);
			}
			var effector = new Effector();
			// Only Complete is reported, with no Start, so the effector's promise is dispatched
			// before it is returned.
			effector.OnEffect(this, EffectLifecycle.Complete, obj);
			return effector;
		}

		public IEffector Play(GameObject obj)
		{
			return Play(1, obj);
		}

		public IEffector Play()
		{
			return Play(gameObject);
		}

		public IEffector Play(GameObject[] objects)
		{
			// With nothing embedded, plays at speed 1 on the first object, or on null when the
			// array is empty.
			return Embedded != null ? Embedded.Play(objects) : Play(1, objects.Length > 0 ? objects[0] : null);
		}
	}
}
