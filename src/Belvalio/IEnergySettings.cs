/*
 * Energy economy settings. They hold fixed prices and amounts, plus interval and next-refill
 * helpers that take the per-energy refresh time as an int. Each helper has an overload that adds a
 * float modifier. An ad cooldown is worked out from the time since the last view.
 */
using System;
using LitJson;

namespace Belvalio
{
    public interface IEnergySettings
    {
        int RefillPrice { get; }
        int IncreaseAmount { get; }
        int IncreasePrice { get; }

        TimeSpan GetRefillInterval(int singleEnergyRefreshTime);
        TimeSpan GetRefillInterval(int singleEnergyRefreshTime, float modifier);

        TimeSpan TimeUntilNextRefill(DateTime currentTime, DateTime lastEnergyUpdate, int singleEnergyRefreshTime);
        TimeSpan TimeUntilNextRefill(DateTime currentTime, DateTime lastEnergyUpdate, int singleEnergyRefreshTime, float modifier);

        TimeSpan GetAdCooldownLeft(TimeSpan timeSinceLastView);
    }
}
