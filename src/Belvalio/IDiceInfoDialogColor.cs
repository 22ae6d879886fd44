/*
 * Extends dialog colors with colors for the title text, container, description, stats titles and
 * stats values.
 */
using fertilizer;
using strange.extensions.mediation.api;

namespace Belvalio
{
	public interface IDiceInfoDialogColor : IDialogColor
	{
		UnityEngine.Color TitleTextColor { get; }

		UnityEngine.Color ContainerColor { get; }

		UnityEngine.Color DescriptionColor { get; }

		UnityEngine.Color StatsTitleColor { get; }

		UnityEngine.Color StatsValueColor { get; }
	}
}
