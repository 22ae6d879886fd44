/*
 * Defines an effect that switches its target objects off at once: the component exposes a
 * serialized inline settings object, whose nested player deactivates every object and returns an
 * already dispatched promise, so the effect has zero duration.
 */
using System;
using strange.extensions.promise.api;
using strange.extensions.promise.impl;
using UnityEngine;

namespace Belvalio {
	public class DeactivateEffect : Effect {
		[SerializeField] private DeactivateEffectInline deactivateEffect;
		
		public override IEffect Embedded {
			get { return deactivateEffect; }
		}
	}
	
	[Serializable]
	public class DeactivateEffectInline : EffectInline {
		public override float GetDuration(float speed = 1) {
			return 0;
		}
		
		public class Player : SingleEffectPlayer<DeactivateEffectInline> {
			protected override IPromise doPlay() {
				Array.ForEach(gameObjects, go => go.SetActive(false));
 
				var promise = new Promise();
				promise.Dispatch();
				return promise;
			}
		}
	}
}
