/*
 * Reward made of game resources and an integer energy amount.
 */
namespace Belvalio
{
	public interface IReward
	{
		GameResources Resources { get; }
		int Energy { get; }
	}
}
