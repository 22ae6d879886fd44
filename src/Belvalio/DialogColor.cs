/*
 * Holds a dialog's inspector colours, which Dialog.UpdateColors paints onto the frame, fill and
 * banner, and which BackgroundDimming uses for the smoke layer.
 */
using fertilizer;
using UnityEngine;

namespace Belvalio
{
	/// <summary>
	/// Inspector-set colours of a dialog.
	/// </summary>
	public class DialogColor : MonoBehaviour, IDialogColor
	{
		/// <summary>
		/// Replaces the dimming's default colour only when its Override flag is set.
		/// </summary>
		[SerializeField] private OverridingColor smokeLayerColor = new OverridingColor();
		[SerializeField] private Color titleBannerColor = Color.white;
		[SerializeField] private Color frameColor = Color.white;
		[SerializeField] private Color fillColor = Color.white;
		/// <summary>
		/// While this is false, Dialog paints the fill with frameColor and fillColor goes unused.
		/// </summary>
		[SerializeField] private bool useSeparateFillColor;

		public OverridingColor SmokeLayerColor { get { return smokeLayerColor; } }
		public Color TitleBannerColor { get { return titleBannerColor; } }
		public Color FrameColor { get { return frameColor; } }
		public Color FillColor { get { return fillColor; } }
		public bool UseSeparateFillColor { get { return useSeparateFillColor; } }
	}
}
