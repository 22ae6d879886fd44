/*
 * Live event executor that additionally exposes a ResourceReward.
 */
namespace Belvalio
{
    public interface IMessageLiveEventExecutor : ILiveEventExecutor
    {
        ResourceReward Reward { get; }
    }
}
