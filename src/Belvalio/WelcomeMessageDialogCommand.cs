/*
 * Command that opens the welcome message dialog for a message live event and its period.
 */
namespace Belvalio {
	public class WelcomeMessageDialogCommand : WelcomeDialogCommand<IWelcomeMessageDialog, MessageLiveEvent> {

		public WelcomeMessageDialogCommand(DialogOptions options, MessageLiveEvent messageEvent, int period) : base(options, messageEvent, period) {
		}
	}
}
