using strange.extensions.signal.impl;

namespace Belvalio
{
	/// <summary>
	/// Opens a dialog through the command bound to it, with the dialog's options first.
	/// </summary>
	public class DialogSignal : Signal<DialogOptions>
	{
	}

	public class DialogSignal<A, B> : Signal<DialogOptions, A, B>
	{
	}
}
