using System;

namespace Belvalio
{
	/// <summary>
	/// What the opener asks of a dialog; onClose runs once the dialog has closed.
	/// </summary>
	public class DialogOptions
	{
		public DialogOptions(Action onClose = null)
		{
			OnClose = onClose;
		}

		public Action OnClose { get; private set; }
	}
}
