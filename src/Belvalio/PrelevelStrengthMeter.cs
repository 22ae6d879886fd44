/*
 * Animates a fill image that shows the player's dice attack against the level's expected strength.
 * Set maps attack onto a range around the enemy-scaled midpoint, keeps the result away from both
 * ends and tweens the image toward it. The tween writes each value through SetStrength.
 */
using System;
using fertilizer.util;
using strange.extensions.mediation.impl;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Belvalio
{
	[Serializable]
	public class PrelevelStrengthMeter : View, IPrelevelStrengthMeter
	{
		[SerializeField] private Image strengthFillImage;

		private LTDescr fillTween;

		[SerializeField] private float minStrength = .7f;
		[SerializeField] private float maxStrength = 1.3f;
		[SerializeField] private float strengthPadding = .08f;
		[SerializeField] private float singleAttackUnit = 11f;

		public RectTransform Transform { get { return GetComponent<RectTransform>(); } }

		public void Set(float attack, float enemyForceMultiplier)
		{
			// Example: multiplier 2 gives a middle of 22, so the range is 15.4 to 28.6. Attack 22
			// gives 0.5, which targets a fill of 0.5. Attack 40 gives 1, which is clamped to 0.92
			// and targets a fill of 0.08.
			var middleAttack = enemyForceMultiplier * singleAttackUnit;
			var strengthFill = Mathf.InverseLerp(middleAttack * minStrength, middleAttack * maxStrength, attack);
			var clampedStrengthFill = Mathf.Clamp(strengthFill, strengthPadding, 1f - strengthPadding);
			// Cancels any running tween first so that two tweens do not write the fill at once.
			if (fillTween != null)
			{
				LeanTween.cancel(gameObject, fillTween.uniqueId);
			}

			// The fill is inverted, so stronger attack leaves less of the image filled.
			fillTween = LeanTween.value(gameObject, strengthFillImage.fillAmount, 1f - clampedStrengthFill, .8f)
				.setOnUpdate(SetStrength)
				.setEase(LeanTweenType.easeOutElastic);
		}

		private void SetStrength(float fillAmount)
		{
			strengthFillImage.fillAmount = fillAmount;
		}
	}
}
