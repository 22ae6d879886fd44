using System;
using UnityEngine;

namespace fertilizer {
	/// <summary>
	/// A colour that replaces the default one only when Override is set.
	/// </summary>
	[Serializable]
	public class OverridingColor {

		[SerializeField] private bool overrideColor;
		[SerializeField] private Color color = Color.white;

		public bool Override { get { return overrideColor; } }

		public Color Color { get { return color; } }
	}
}
