/*
 * Forms the serializable base for effects stored inline. Every Play overload goes through play,
 * which creates, by reflection, the concrete type's nested public class named Player; that class
 * must derive from SingleEffectPlayer and have a parameterless constructor. The player hands it
 * the effect, reports Start at once, and reports Complete when its doPlay promise resolves, all
 * through a new Effector that the caller gets back. Filter finds only this effect.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Belvalio
{
	/// <summary>
	/// An effect's settings, held inline by the Effect that embeds it; its nested Player class
	/// plays it.
	/// </summary>
	[Serializable]
	public abstract class EffectInline : IEffect
	{
		public float Duration { get { return GetDuration(); } }

		public virtual float GetDuration(float speed = 1)
		{
			return 0;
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
			var found = new List<T>();
			if (this is T && filter(this as T))
			{
				found.Add(this as T);
			}
			return found;
		}

		public IEffector Play(float speed, GameObject obj)
		{
			return play(speed, new[] { obj });
		}

		public IEffector Play(GameObject obj)
		{
			return Play(1, obj);
		}

		public IEffector Play()
		{
			// Passes an empty array, so listeners receive a null object.
			return play(1, new GameObject[0]);
		}

		public IEffector Play(GameObject[] objects)
		{
			return play(1, objects);
		}

		private IEffector play(float speed, GameObject[] objects)
		{
			// Throws when the concrete type declares no such Player, or when that class isn't a
			// SingleEffectPlayer.
			var player = (SingleEffectPlayer)Activator.CreateInstance(GetType().GetNestedType("Player"));
			var effector = new Effector();
			player.Play(this, speed, effector, objects);
			return effector;
		}
	}

	/// <summary>
	/// Plays one inline effect on its objects and reports its start and completion.
	/// </summary>
	public abstract class SingleEffectPlayer
	{
		protected GameObject[] gameObjects;
		protected float speed;

		public void Play(IEffect effect, float speed, IEffector callback, GameObject[] gameObjects)
		{
			this.speed = speed;
			this.gameObjects = gameObjects;
			// The effect must be set before doPlay, which reads its settings.
			setEffect(effect);
			var first = gameObjects.Length > 0 ? gameObjects[0] : null;
			callback.OnEffect(effect, EffectLifecycle.Start, first);
			// Complete is reported only when doPlay succeeds; a failed promise leaves the effector
			// pending.
			doPlay().Then(() => callback.OnEffect(effect, EffectLifecycle.Complete, first));
		}

		protected abstract void setEffect(IEffect effect);

		protected abstract strange.extensions.promise.api.IPromise doPlay();
	}

	public abstract class SingleEffectPlayer<T> : SingleEffectPlayer where T : EffectInline
	{
		protected T effect;

		protected override void setEffect(IEffect effect)
		{
			// Throws InvalidCastException when the effect isn't a T.
			this.effect = (T)effect;
		}
	}
}
