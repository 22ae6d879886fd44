/*
 * Keeps health between zero and Max and tells listeners of each change through HealthModified, but
 * writes the "health/max" text only when UpdateHealth is called, so a caller that modifies health
 * must refresh the text itself. Shields are a plain counter here.
 */
using System;
using System.Collections.Generic;
using fertilizer.unity;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Belvalio
{
	/// <summary>
	/// The player's health in a level, shown as "health/max"; a modification is damage, a
	/// negative one heals, never past zero or the maximum.
	/// </summary>
	public class HealthBar : UnityComponent, IHealthBar
	{
		public class HealthModifiedEvent : UnityEvent<int, int>
		{
		}

		[SerializeField] private Text text;
		private readonly HealthModifiedEvent healthModified = new HealthModifiedEvent();

		public int Health { get; private set; }
		public int Max { get; set; }
		public int PendingDamage { get; private set; }
		public int NumShields { get; private set; }
		public bool Block { get { return false; } }
		public UnityEvent<int, int> HealthModified { get { return healthModified; } }
		public IParticleAttractor ParticleAttractor { get { return GetComponent<IParticleAttractor>(); } }
		public List<GameObject> HighlightGameObjects { get { return new List<GameObject> { gameObject }; } }

		/// <summary>
		/// Gives the health after the change.
		/// </summary>
		public int Modify(int modification)
		{
			var old = Health;
			// With Health 10 and Max 12, Modify(15) gives -5, clamped to 0, and Modify(-5) gives
			// 15, clamped to 12. Setting Max does not touch Health; the new Max applies from the
			// next Modify.
			Health = Mathf.Clamp(Health - modification, 0, Max);
			// Fires with the old and new health even when the clamp left the value unchanged.
			healthModified.Invoke(old, Health);
			return Health;
		}

		public void UpdateHealth()
		{
			text.text = Health + "/" + Max;
		}

		public void AddShields(int shields, bool showParticles)
		{
			NumShields += shields;
		}

		public void ResetShields()
		{
			NumShields = 0;
		}

		public void TargetFromDice(IComponent targeter)
		{
			throw new NotImplementedException();
		}

		public void TargetShieldFromDice(IComponent targeter)
		{
			throw new NotImplementedException();
		}

		public void TargetFromGrid(GameObject gameObject)
		{
			throw new NotImplementedException();
		}
	}
}
