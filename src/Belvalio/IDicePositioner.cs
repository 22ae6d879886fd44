/*
 * Sets and reads an integer position for each Dice value.
 */
namespace Belvalio
{
	public interface IDicePositioner
	{
		void SetPosition (Dice dice, int position);

		int GetPosition (Dice dice);
	}
}
