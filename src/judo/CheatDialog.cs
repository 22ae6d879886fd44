using System;
using System.Collections.Generic;
using Belvalio;
using strange.extensions.signal.impl;
using UnityEngine;

namespace judo
{
	/// <summary>
	/// Carries the cheat dialog's title, its items and what to run when it closes.
	/// </summary>
	public class CheatDialogSignal : Signal<string, List<ICheatItem>, Action>
	{
	}

	/// <summary>
	/// Opens the cheat dialog with its title and items; its close runs the callback.
	/// </summary>
	public class CheatDialogCommand : DialogCommand<CheatDialog>
	{
		private readonly string title;
		private readonly List<ICheatItem> items;

		[Construct]
		public CheatDialogCommand(string title, List<ICheatItem> items, Action onClose) : base(new DialogOptions(onClose))
		{
			this.title = title;
			this.items = items;
		}

		protected override void onShow(CheatDialog dialog)
		{
			dialog.Title = title;
			dialog.Show(items);
		}
	}

	/// <summary>
	/// The dialog that lists the cheats.
	/// </summary>
	public class CheatDialog : Dialog
	{
		[SerializeField] private Transform content;

		/// <summary>
		/// Puts the items in place of the ones before.
		/// </summary>
		public void Show(List<ICheatItem> items)
		{
			foreach (Transform item in content)
			{
				Destroy(item.gameObject);
			}
			items.ForEach(item => item.Create(this, content));
		}

		public void CloseDialog()
		{
			Mediator.Close("Close");
		}
	}
}
