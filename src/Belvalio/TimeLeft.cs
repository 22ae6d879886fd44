using System;
using UnityEngine;
using UnityEngine.UI;

namespace Belvalio
{
	/// <summary>
	/// A countdown: the time left in its two largest units.
	/// </summary>
	public class TimeLeft : MonoBehaviour
	{
		[SerializeField] private Text text;

		public void SetTimerActive(ILang lang, bool active)
		{
			gameObject.SetActive(active);
		}

		public void UpdateTime(ILang lang, TimeSpan timeLeft)
		{
			text.text = timeLeft.Days > 0 ? lang.Days(timeLeft.Days) + " " + lang.Hours(timeLeft.Hours)
				: timeLeft.Hours > 0 ? lang.Hours(timeLeft.Hours) + " " + lang.Minutes(timeLeft.Minutes)
				: lang.Minutes(timeLeft.Minutes) + " " + lang.Seconds(timeLeft.Seconds);
		}
	}

	public static class TextExtensions
	{
		/// <summary>
		/// Gives the text the colour; its shadow and outline are drawn effects, not drawn here.
		/// </summary>
		public static void SetShadowAndOutline(this Text text, fertilizer.unity.ITextColor color)
		{
			text.color = color.Color;
		}

		public static void SetShadowAndOutline(this Text text, fertilizer.unity.ITextColor color, string value)
		{
			text.SetShadowAndOutline(color);
			text.text = value;
		}
	}
}
