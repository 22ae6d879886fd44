/*
 * An analytics event sent with an amount, an episode, a resource sink and the dice.
 */
using fertilizer.analytics;

namespace Belvalio
{
	public interface ICommonSinkEvent : IEvent
	{
		void Send (int amount, int episode, ResourceSink sink, Dice dice);
	}
}
