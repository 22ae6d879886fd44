/*
 * Size and aspect settings for a dialog: width, height, the aspect mode of an aspect ratio fitter,
 * and the aspect ratio.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Belvalio
{
	public interface IDialogLayout
	{
		float Width { get; }

		float Height { get; }

		AspectRatioFitter.AspectMode AspectMode { get; }

		float AspectRatio { get; }
	}
}
