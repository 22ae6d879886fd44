/*
 * GetReward turns a set of reward modifiers into one Reward.
 */
namespace Belvalio
{
	public interface IRewardRandomizer
	{
		Reward GetReward(RewardModifiers modifier);
	}
}
