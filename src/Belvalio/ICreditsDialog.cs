/*
 * A credits dialog that exposes its scroll rect, scroller, content layout and list of content
 * elements, a logo button, and texts for game version, team and company.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Belvalio
{
	public interface ICreditsDialog : IDialog
	{
		ScrollRect ScrollRect { get; }
		RectTransform Scroller { get; }
		VerticalLayoutGroup ContentLayout { get; }
		System.Collections.Generic.List<RectTransform> ContentElements { get; }

		Button LogoButton { get; }
		Text GameVersion { get; }
		Text TeamText { get; }
		Text CompanyText { get; }
	}
}
