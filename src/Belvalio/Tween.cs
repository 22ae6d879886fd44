using System;
using UnityEngine;

namespace Belvalio
{
	public interface ITween
	{
		/// <summary>
		/// Tweens a value on the object with this tween's time and easing.
		/// </summary>
		LTDescr Value(GameObject gameObject, float from, float to);
	}

	/// <summary>
	/// A tween's time and easing, set in a scene or prefab.
	/// </summary>
	[Serializable]
	public class Tween : ITween
	{
		[SerializeField] private float time = 0.5f;
		[SerializeField] private LeanTweenType ease = LeanTweenType.linear;

		public LTDescr Value(GameObject gameObject, float from, float to)
		{
			return LeanTween.value(gameObject, from, to, time).setEase(ease);
		}
	}
}
