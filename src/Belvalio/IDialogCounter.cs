/*
 * Counts the open dialogs and tells whether any dialog is open.
 */
namespace Belvalio
{
	public interface IDialogCounter
	{
		int DialogCount { get; }

		bool IsAnyDialogOpen ();
	}
}
