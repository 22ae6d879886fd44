namespace Belvalio
{
	/// <summary>
	/// A dialog that can be opened directly, without its signal.
	/// </summary>
	public interface IDirectOpenDialogBase
	{
	}
}
