/*
 * Analytics events for resource sinks and sources. Each class forwards to its base _Send with a
 * fixed "Rare" or "Basic" label, so the two resource kinds share one reporting path.
 */
using fertilizer.analytics;

namespace Belvalio
{
    // Sinks
    public class RareSinkEvent : BaseResourceSinkEvent, IEvent, ICommonSinkEvent
    {
        public void Send(int amount, int episode, ResourceSink sink, Dice dice)
        {
            _Send("Rare", amount, episode, sink, dice);
        }
    }


    public class BasicSinkEvent : BaseResourceSinkEvent, IEvent, ICommonSinkEvent
    {
        public void Send(int amount, int episode, ResourceSink sink, Dice dice)
        {
            _Send("Basic", amount, episode, sink, dice);
        }
    }


    // Sources
    public class RareSourceEvent : BaseResourceSourceEvent, IEvent, ICommonSourceEvent
    {
        public void Send(int amount, int episode, ResourceSource source)
        {
            _Send("Rare", amount, episode, source);
        }
    }


    public class BasicSourceEvent : BaseResourceSourceEvent, IEvent, ICommonSourceEvent
    {
        public void Send(int amount, int episode, ResourceSource source)
        {
            _Send("Basic", amount, episode, source);
        }
    }
}
