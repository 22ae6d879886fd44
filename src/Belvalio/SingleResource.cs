using System.Collections.Generic;
using fertilizer.promise;
using fertilizer.unity;
using strange.extensions.promise.api;
using strange.extensions.promise.impl;
using UnityEngine;
using UnityEngine.UI;

namespace Belvalio
{
	/// <summary>
	/// One resource of the resource bar: its amount, and the particles that fly into it when the
	/// player wins some.
	/// </summary>
	public class SingleResource : UnityComponent, ISingleResource
	{
		[SerializeField] private Text amountText;
		[SerializeField] private ParticleAttractor particleAttractor;
		[SerializeField] private ParticleSystem particles;
		[SerializeField] private int maxParticles = 10;
		private int amount;

		public int Amount
		{
			get { return amount; }
			set
			{
				amount = value;
				if (amountText != null)
				{
					amountText.text = amount.ToString();
				}
			}
		}

		public ParticleAttractor ParticleAttractor { get { return particleAttractor; } }
		public ParticleSystem Particles { get { return particles; } }
		public List<GameObject> HighlightGameObjects { get { return new List<GameObject> { gameObject }; } }

		public IPromise Add(int amount, Vector3 sourceWorldPos)
		{
			return Add(amount, sourceWorldPos, 0);
		}

		/// <summary>
		/// Particles fly from the source into the resource, one for each unit up to a limit; the
		/// amount goes up when they have arrived.
		/// </summary>
		public IPromise Add(int amount, Vector3 sourceWorldPos, float delay)
		{
			if (particleAttractor == null || particles == null || amount <= 0)
			{
				return Change(amount);
			}
			var added = new Promise();
			particleAttractor.LaunchAndAttract(particles, Mathf.Min(amount, maxParticles), sourceWorldPos)
				.Then(() => Change(amount).Then(added.Dispatch));
			return added;
		}

		public IPromise Change(int delta)
		{
			Amount += delta;
			return PromiseUtil.Success();
		}

		public void Hide()
		{
			gameObject.SetActive(false);
		}
	}
}
