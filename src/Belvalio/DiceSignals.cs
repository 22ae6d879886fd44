using strange.extensions.signal.impl;

namespace Belvalio
{
	/// <summary>
	/// Carries the name of a die that the player got.
	/// </summary>
	public class DiceAddedSignal : Signal<string>
	{
	}

	/// <summary>
	/// A die's level changed; views that show it redraw.
	/// </summary>
	public class DiceLevelChangedSignal : Signal
	{
	}
}
