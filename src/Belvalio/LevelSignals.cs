using System.Collections.Generic;
using strange.extensions.signal.impl;

namespace Belvalio
{
	/// <summary>
	/// Carries an occupant of the grid that was destroyed.
	/// </summary>
	public class OccupantDestroyedSignal : Signal<ITileOccupantView>
	{
	}

	/// <summary>
	/// Carries the dice of a roll that ended.
	/// </summary>
	public class RollEndSignal : Signal<List<IDiceView>>
	{
	}

	/// <summary>
	/// Carries a die whose skill is charged, whether to animate, and by how much.
	/// </summary>
	public class SkillChargedSignal : Signal<IDiceView, bool, int>
	{
	}

	/// <summary>
	/// The level was won.
	/// </summary>
	public class LevelWinSignal : Signal
	{
	}

	/// <summary>
	/// The level was lost.
	/// </summary>
	public class LevelFailSignal : Signal
	{
	}

	/// <summary>
	/// The level scene is ready; its start command runs.
	/// </summary>
	public class LevelStartSignal : Signal
	{
	}
}
