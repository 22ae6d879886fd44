namespace Belvalio
{
	/// <summary>
	/// One die's slot in the bag.
	/// </summary>
	public interface IDiceBagItem
	{
		IDiceView Dice { get; }

		void Unlock();
	}
}
