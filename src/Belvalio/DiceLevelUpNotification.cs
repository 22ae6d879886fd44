using fertilizer.unity;

namespace Belvalio
{
	/// <summary>
	/// The level-up badge of a die in the bag.
	/// </summary>
	public class DiceLevelUpNotification : UnityComponent
	{
		public IDiceView Dice { get; set; }
	}
}
