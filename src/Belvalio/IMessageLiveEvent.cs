/*
 * Live event that also carries a resource reward and a loot die.
 */
namespace Belvalio
{
    public interface IMessageLiveEvent : ILiveEvent
    {
        ResourceReward Reward { get; }

        ILootDice LootDice { get; }
    }
}
