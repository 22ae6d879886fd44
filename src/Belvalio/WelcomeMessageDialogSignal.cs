/*
 * Signal that carries a message live event to open its welcome dialog.
 */
namespace Belvalio {
	public class WelcomeMessageDialogSignal : WelcomeDialogSignal<MessageLiveEvent> {
	}
}
