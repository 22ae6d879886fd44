/*
 * Names the gacha phases; Resting, the first value, is the default state.
 */
namespace Belvalio
{
	public enum GachaState
	{
		Resting,
		Rolling,
		Reward,
		Bonus
	}
}
