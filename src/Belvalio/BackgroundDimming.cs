using fertilizer;
using fertilizer.unity;
using UnityEngine;

namespace Belvalio
{
	/// <summary>
	/// The dimming layer behind the dialogs; its colour is the dialog's smoke colour when that
	/// overrides the default.
	/// </summary>
	public class BackgroundDimming : UnityComponent, IBackgroundDimming
	{
		[SerializeField] private Color color = new Color(0, 0, 0, 0.6f);
		private Color shownColor;

		public bool IsVisible { get { return gameObject.activeSelf; } }

		/// <summary>
		/// Starts hidden, once it has joined its context.
		/// </summary>
		protected override void Awake()
		{
			base.Awake();
			Hide();
		}

		public Color Color { get { return shownColor; } }

		public void Show()
		{
			shownColor = color;
			gameObject.SetActive(true);
		}

		public void Show(IDialog dialog, bool fromStack, OverridingColor overriding)
		{
			Show();
			if (overriding != null && overriding.Override)
			{
				shownColor = overriding.Color;
			}
		}

		public void Hide()
		{
			gameObject.SetActive(false);
		}

		public void Hide(IDialog dialog)
		{
			Hide();
		}
	}
}
