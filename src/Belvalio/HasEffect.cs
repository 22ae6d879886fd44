using fertilizer.promise;
using fertilizer.unity;
using strange.extensions.promise.api;
using UnityEngine;

namespace Belvalio
{
	/// <summary>
	/// An object with an effect that plays on it, or on the effectee that the scene sets.
	/// </summary>
	public class HasEffect : UnityComponent, IHasEffect
	{
		[SerializeField] private Effect effect;
		[SerializeField] private GameObject effectee;

		public GameObject Effectee { get { return effectee != null ? effectee : gameObject; } }

		public IPromise Play()
		{
			return effect == null ? PromiseUtil.Success() : effect.Play(Effectee).Promise;
		}
	}
}
