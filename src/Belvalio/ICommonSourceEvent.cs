/*
 * An analytics event sent with the amount consumed, an episode number and a resource source.
 */
using fertilizer.analytics;

namespace Belvalio
{
	public interface ICommonSourceEvent : IEvent
	{
		void Send (int consumed, int episodeNumber, ResourceSource source);
	}
}
