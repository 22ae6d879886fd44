namespace Belvalio
{
	/// <summary>
	/// The bag of the player's dice.
	/// </summary>
	public interface IDiceBag
	{
	}
}
