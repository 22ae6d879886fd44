using fertilizer.promise;
using strange.extensions.promise.api;
using strange.extensions.promise.impl;
using UnityEngine;
using UnityEngine.UI;

namespace Belvalio
{
	public interface ILivingNumber : ILivingText<int>
	{
	}

	/// <summary>
	/// A text that shows a value and changes it with an animation; its colour can be changed and
	/// put back to the one it had.
	/// </summary>
	public abstract class LivingText<T> : HasEffect, ILivingText<T>
	{
		private Color? originalColor;

		protected Text Text { get { return GetComponent<Text>(); } }

		public abstract T Value { get; set; }

		public abstract IPromise Change(T toValue);

		public Color Color
		{
			get { return Text.color; }
			set
			{
				if (originalColor == null)
				{
					originalColor = Text.color;
				}
				Text.color = value;
			}
		}

		public void RevertToOriginalColor()
		{
			if (originalColor != null)
			{
				Text.color = originalColor.Value;
			}
		}
	}

	/// <summary>
	/// A number that counts up or down to its new value.
	/// </summary>
	public class LivingNumber : LivingText<int>, ILivingNumber
	{
		[SerializeField] private float duration = 0.5f;
		private int value;

		public override int Value
		{
			get { return value; }
			set
			{
				this.value = value;
				Text.text = value.ToString();
			}
		}

		public override IPromise Change(int toValue)
		{
			var changed = new Promise();
			LeanTween.value(gameObject, value, toValue, duration)
				.setOnUpdate(v => Text.text = Mathf.RoundToInt(v).ToString())
				.setOnComplete(() =>
				{
					Value = toValue;
					changed.Dispatch();
				});
			return changed;
		}
	}

	/// <summary>
	/// A text that takes its new value at once.
	/// </summary>
	public class LivingString : LivingText<string>
	{
		public override string Value
		{
			get { return Text.text; }
			set { Text.text = value; }
		}

		public override IPromise Change(string toValue)
		{
			Value = toValue;
			return PromiseUtil.Success();
		}
	}
}
