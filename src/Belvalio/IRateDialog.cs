namespace Belvalio
{
	/// <summary>
	/// The dialog that asks the player to rate the game.
	/// </summary>
	public interface IRateDialog : IDialog
	{
	}

	public class RateDialog : Dialog, IRateDialog
	{
	}
}
