using strange.extensions.signal.impl;

namespace Belvalio
{
	/// <summary>
	/// The player's resources changed; views that show them redraw.
	/// </summary>
	public class ResourcesChangedSignal : Signal
	{
	}

	/// <summary>
	/// Carries the player's energy after a change.
	/// </summary>
	public class EnergyChangedSignal : Signal<int>
	{
	}
}
