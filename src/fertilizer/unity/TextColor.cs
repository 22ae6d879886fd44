using System;
using UnityEngine;

namespace fertilizer.unity {
	/// <summary>
	/// A text colour, with no shadow or outline.
	/// </summary>
	[Serializable]
	public class TextColor : ITextColor {

		[SerializeField] private Color color;

		public TextColor(Color color) {
			this.color = color;
		}

		public Color Color {
			get { return color; }
		}

		public ITextEffect Shadow {
			get { return null; }
		}

		public ITextEffect Outline {
			get { return null; }
		}
	}
}
