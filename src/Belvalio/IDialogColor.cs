/*
 * Colors for a dialog: a smoke layer override, banner, frame and fill colors, and whether the fill
 * color is used separately.
 */
using fertilizer;
using fertilizer.unity;
using UnityEngine;

namespace Belvalio
{
	public interface IDialogColor
	{
		OverridingColor SmokeLayerColor { get; }

		Color TitleBannerColor { get; }

		Color FrameColor { get; }

		Color FillColor { get; }

		bool UseSeparateFillColor { get; }
	}
}
