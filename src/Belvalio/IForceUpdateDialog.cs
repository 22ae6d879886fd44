namespace Belvalio
{
	/// <summary>
	/// The dialog that tells the player to update the game.
	/// </summary>
	public interface IForceUpdateDialog : IDialog
	{
	}

	public class ForceUpdateDialog : Dialog, IForceUpdateDialog
	{
	}
}
