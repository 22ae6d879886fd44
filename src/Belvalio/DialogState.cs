namespace Belvalio
{
	/// <summary>
	/// Where a dialog is between opening and closing; Hidden means it waits under another one.
	/// </summary>
	public enum DialogState
	{
		Closed,
		Opening,
		Open,
		Hidden,
		Closing
	}

	public delegate void DialogStateChange(IDialog dialog, DialogState state);
}
