/*
 * Holds the colors a designer sets in the Inspector for the dice bag info dialog and exposes each
 * one through a read-only property required by the IDiceInfoDialogColor interface.
 */
using UnityEngine;
using UnityEngine.Serialization;

namespace Belvalio
{
	public class DiceBagInfoDialogColor : DialogColor, IDiceInfoDialogColor
	{
		[SerializeField] private Color titleTextColor = default (Color);
		public Color TitleTextColor { get { return titleTextColor; } }

		[SerializeField] private Color containerColor = default (Color);
		public Color ContainerColor { get { return containerColor; } }

		/// <summary>
		/// Unity loads data saved under the old field name "descriptionColor1" into this field.
		/// Without this attribute, colors already serialized in assets would fall back to the
		/// default.
		/// </summary>
		[FormerlySerializedAs("descriptionColor1")]
		[SerializeField] private Color descriptionColor = default (Color);
		public Color DescriptionColor { get { return descriptionColor; } }

		[SerializeField] private Color startChargeColor = default (Color);
		public Color StartChargeColor { get { return startChargeColor; } }

		[SerializeField] private Color skillNameColor = default (Color);
		public Color SkillNameColor { get { return skillNameColor; } }

		/// <summary>
		/// Assets serialized under the old name "attackDefenceHealthColor" still load into this
		/// field.
		/// </summary>
		[FormerlySerializedAs("attackDefenceHealthColor")]
		[SerializeField] private Color statsTitleColor = default (Color);
		public Color StatsTitleColor { get { return statsTitleColor; } }

		[SerializeField] private Color statsValueColor = default (Color);
		public Color StatsValueColor { get { return statsValueColor; } }

		[SerializeField] private Color faceColor = default (Color);
		public Color FaceColor { get { return faceColor; } }

		[SerializeField] private Color faceBackgroundColor = default (Color);
		public Color FaceBackgroundColor { get { return faceBackgroundColor; } }
	}
}
