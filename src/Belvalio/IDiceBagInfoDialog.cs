using System;

namespace Belvalio
{
	/// <summary>
	/// The dialog of a die from the bag, which hands the die back when it closes.
	/// </summary>
	public interface IDiceBagInfoDialog : IDialog
	{
		IDiceView DiceView { get; set; }

		new Action<IDiceView> OnClose { get; set; }
	}
}
