/*
 * A dialog counter that is told when dialogs open and close, and reports the top dialog, whether a
 * dialog is open or the only one, the dialog before a given one, and clearing.
 */
namespace Belvalio
{
	public interface IDialogStack : IDialogCounter
	{
		void DialogOpened (IDialog dialog);

		void DialogClosed (IDialog dialog);

		IDialog Top { get; }

		bool IsOpen (IDialog dialog);

		bool IsOnlyOne (IDialog dialog);

		IDialog GetPreviousOf (IDialog dialog);

		void Clear (IDialog afterThis = null);
	}
}
