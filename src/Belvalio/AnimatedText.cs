using fertilizer.unity;
using strange.extensions.command.impl;
using strange.extensions.signal.impl;
using UnityEngine;
using UnityEngine.UI;

namespace Belvalio
{
	/// <summary>
	/// Carries a text of the level and what it is to show.
	/// </summary>
	public class AnimatedTextSignal : Signal<IAnimatedText, string>
	{
	}

	/// <summary>
	/// Shows the value on the text and plays its show effect.
	/// </summary>
	public class AnimatedTextCommand : Command
	{
		private readonly IAnimatedText text;
		private readonly string value;

		[Construct]
		public AnimatedTextCommand(IAnimatedText text, string value)
		{
			this.text = text;
			this.value = value;
		}

		public override void Execute()
		{
			text.Value = value;
			text.ShowEffect.Play(text.GameObject);
		}
	}

	/// <summary>
	/// A text of the level that appears with its effect.
	/// </summary>
	public class AnimatedText : UnityComponent, IAnimatedText
	{
		[SerializeField] private Text text;
		[SerializeField] private Effect showEffect;
		[SerializeField] private Image background;

		public IEffect ShowEffect { get { return showEffect; } }
		public bool Animating { get; set; }
		public RectTransform RectTransform { get { return (RectTransform)transform; } }

		public string Value
		{
			get { return text.text; }
			set { text.text = value; }
		}

		public Color Color
		{
			get { return text.color; }
			set { text.color = value; }
		}

		public void SetBackground(Sprite background)
		{
			this.background.sprite = background;
		}
	}

	/// <summary>
	/// Carries damage to the player, a negative amount healing, and whether to show it.
	/// </summary>
	public class DamageSignal : Signal<int, bool>
	{
	}

	/// <summary>
	/// Damages or heals the player's health bar.
	/// </summary>
	public class DamageCommand : Command
	{
		private readonly int amount;

		[Inject] public IHealthBar HealthBar { get; set; }

		[Construct]
		public DamageCommand(int amount, bool show)
		{
			this.amount = amount;
		}

		public override void Execute()
		{
			HealthBar.Modify(amount);
			HealthBar.UpdateHealth();
		}
	}
}
