/*
 * Signal and command for opening the endless failure dialog; the parameterless command passes null
 * options.
 */
namespace Belvalio {
	public class EndlessLevelFailSignal : LevelFailSignal {
	}
	
	public class EndlessLevelFailCommand : DialogCommand<IEndlessLevelFailDialog> {
		public EndlessLevelFailCommand() : base(null) {}

		public EndlessLevelFailCommand(DialogOptions options) : base(options) {}
	}
}
