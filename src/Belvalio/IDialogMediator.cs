/*
 * Mediates a dialog: OnPreOpen returns a promise and is told whether this is a reshow, and Close
 * takes a close action.
 */
using strange.extensions.promise.api;

namespace Belvalio
{
	public interface IDialogMediator
	{
		IPromise OnPreOpen (bool reshow);

		void Close (string closeAction);
	}
}
