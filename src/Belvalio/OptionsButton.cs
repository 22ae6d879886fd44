using fertilizer.unity;

namespace Belvalio
{
	/// <summary>
	/// The meta screen's options button.
	/// </summary>
	public class OptionsButton : UnityComponent
	{
	}

	/// <summary>
	/// Mediates the options button.
	/// </summary>
	public class OptionsButtonMediator : ViewMediator<OptionsButton>
	{
	}
}
