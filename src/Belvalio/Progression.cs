using Pathfinding.Serialization.JsonFx;

namespace Belvalio
{
	/// <summary>
	/// How far the player has come through the levels.
	/// </summary>
	public class Progression
	{
		[JsonName("totalProgress")] public int TotalProgress { get; set; }
	}
}
