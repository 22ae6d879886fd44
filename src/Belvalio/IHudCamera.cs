using UnityEngine;

namespace Belvalio
{
	/// <summary>
	/// The camera that draws the screen's interface.
	/// </summary>
	public interface IHudCamera
	{
		Camera Camera { get; }
	}
}
