using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace judo
{
	/// <summary>
	/// One line of the cheat dialog.
	/// </summary>
	public interface ICheatItem
	{
		/// <summary>
		/// Makes the item's object in the dialog.
		/// </summary>
		GameObject Create(CheatDialog dialog, Transform parent);
	}

	/// <summary>
	/// A text.
	/// </summary>
	public class CheatText : ICheatItem
	{
		private readonly string text;
		private readonly bool active;

		public CheatText(string text, bool active)
		{
			this.text = text;
			this.active = active;
		}

		public virtual GameObject Create(CheatDialog dialog, Transform parent)
		{
			var item = new GameObject(text, typeof(RectTransform));
			item.transform.SetParent(parent, false);
			item.AddComponent<Text>().text = text;
			item.SetActive(active);
			return item;
		}
	}

	/// <summary>
	/// A button with its title, which runs its action with the dialog, and closes the dialog
	/// after when asked to.
	/// </summary>
	public class CheatTextButton : CheatText
	{
		private readonly Action<CheatDialog> action;
		private readonly bool closeOnClick;

		public CheatTextButton(string title, Action<CheatDialog> action, bool closeOnClick) : this(title, action, closeOnClick, true)
		{
		}

		protected CheatTextButton(string title, Action<CheatDialog> action, bool closeOnClick, bool active) : base(title, active)
		{
			this.action = action;
			this.closeOnClick = closeOnClick;
		}

		public override GameObject Create(CheatDialog dialog, Transform parent)
		{
			var item = base.Create(dialog, parent);
			item.AddComponent<Button>().onClick.AddListener(() =>
			{
				action(dialog);
				if (closeOnClick)
				{
					dialog.CloseDialog();
				}
			});
			return item;
		}
	}

	/// <summary>
	/// A button whose action gets its value.
	/// </summary>
	public class CheatTextButton<T> : CheatTextButton
	{
		public CheatTextButton(string title, Action<T, CheatDialog> action, T value, bool closeOnClick) : this(title, action, value, true, closeOnClick)
		{
		}

		protected CheatTextButton(string title, Action<T, CheatDialog> action, T value, bool active, bool closeOnClick) : base(title, dialog => action(value, dialog), closeOnClick, active)
		{
		}
	}

	/// <summary>
	/// A small button of a group, whose action gets its value.
	/// </summary>
	public class CheatMiniTextButton<T> : CheatTextButton<T>
	{
		public CheatMiniTextButton(string title, Action<T, CheatDialog> action, T value, bool active, bool closeOnClick) : base(title, action, value, active, closeOnClick)
		{
		}
	}

	/// <summary>
	/// Buttons side by side under a title.
	/// </summary>
	public class CheatButtonGroup<B, T> : CheatText where B : CheatTextButton<T>
	{
		private readonly List<B> buttons;

		public CheatButtonGroup(string title, List<B> buttons) : base(title, true)
		{
			this.buttons = buttons;
		}

		public override GameObject Create(CheatDialog dialog, Transform parent)
		{
			var group = base.Create(dialog, parent);
			buttons.ForEach(button => button.Create(dialog, group.transform));
			return group;
		}
	}
}
