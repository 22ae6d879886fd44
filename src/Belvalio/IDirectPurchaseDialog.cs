namespace Belvalio
{
	/// <summary>
	/// A dialog that sells what the player lacks.
	/// </summary>
	public interface IDirectPurchaseDialog : IDialog
	{
	}
}
