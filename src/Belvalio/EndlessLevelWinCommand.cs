/*
 * Dialog command for the endless-level win dialog, optionally given dialog options; Execute only
 * runs the base behaviour.
 */
namespace Belvalio
{
    public class EndlessLevelWinCommand : DialogCommand<IEndlessLevelWinDialog>
    {
        public EndlessLevelWinCommand() : base(null) { }

        public EndlessLevelWinCommand(DialogOptions options) : base(options) { }

        public override void Execute()
        {
            base.Execute();
        }
    }
}
