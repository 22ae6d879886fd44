/*
 * Live feature contract exposing its list of live events.
 */
using fertilizer.livefeature;
using System.Collections.Generic;

namespace Belvalio
{
    public interface ILiveEventFeature : ILiveFeature
		{
				List<ILiveEvent> LiveEvents { get; }
		}
}
