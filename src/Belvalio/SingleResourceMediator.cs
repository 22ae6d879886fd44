namespace Belvalio
{
	/// <summary>
	/// Mediates one resource of the resource bar.
	/// </summary>
	public class SingleResourceMediator : ViewMediator<SingleResource>
	{
	}
}
