using fertilizer.unity;
using strange.extensions.signal.impl;
using UnityEngine;
using UnityEngine.UI;

namespace Belvalio
{
	/// <summary>
	/// The strength gauge of the level about to be played.
	/// </summary>
	public interface IPrelevelStrengthMeter
	{
		RectTransform Transform { get; }

		/// <summary>
		/// Shows the team's attack against the attack that the level's force expects.
		/// </summary>
		void Set(float attack, float enemyForceMultiplier);
	}

	/// <summary>
	/// Shows the energy that the selected level costs.
	/// </summary>
	public class EnergyCostPopulator : UnityComponent
	{
		[SerializeField] private Text costText;

		public Text CostText { get { return costText; } }
	}

	/// <summary>
	/// The energy cost of levels changed.
	/// </summary>
	public class EnergyCostChangeSignal : Signal
	{
	}

	/// <summary>
	/// Carries a live event that started (true) or ended (false).
	/// </summary>
	public class LiveEventSignal : Signal<ILiveEvent, bool>
	{
	}

	/// <summary>
	/// A text that shows the language's text of its key, in its case mode.
	/// </summary>
	public class TextLocalizer : UnityComponent, ITextLocalizer
	{
		public enum Mode
		{
			AsIs,
			AllUpper,
			AllLower,
			FirstUpper
		}

		[SerializeField] private string key;
		[SerializeField] private Mode textMode;

		public string Key { get { return key; } set { key = value; } }
		public Mode TextMode { get { return textMode; } }
		public Text Text { get { return GetComponent<Text>(); } }
	}
}
