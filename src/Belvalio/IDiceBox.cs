/*
 * A dialog opened directly with a DiceBoxMode, a dice positioner and a string. It exposes unlocked
 * items, the selected name, lookup by name, and events for full open, selection and examine.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Belvalio
{
	public interface IDiceBox : IDirectOpenDialog<DiceBoxMode, IDicePositioner, string>
	{
		IDiceBoxItem FindByName(string diceName);
		string SelectedDiceName { get; }
		IOverlayCamera OverlayCamera { get; }
		List<IDiceBoxItem> Unlocked { get; }
		UnityEvent OnFullyOpen { get; }
		DiceEvent OnSelectDice { get; }
		DiceEvent OnExamine { get; }

		/// <summary>
		/// Examine can be turned off at runtime through this settable flag.
		/// </summary>
		bool DisableExamine { get; set; }
		void AddFill();
		void RemoveFill();

		IDicePositioner DicePositioner { get; }

	}
}
