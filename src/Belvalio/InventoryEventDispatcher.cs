/*
 * Turns resource changes into analytics events. The level overloads look up the level's episode
 * and pass it to the episode overloads, which do the sending.
 */
using fertilizer.analytics;

namespace Belvalio
{
	/// <summary>
	/// Sends the basic and rare parts of each resource change as analytics events, with the
	/// number of the episode they are booked against (0 for none).
	/// </summary>
	public class InventoryEventDispatcher : IInventoryEventDispatcher
	{
		[Inject] public IAnalytics Analytics { get; set; }
		[Inject] public IEpisodeList Episodes { get; set; }

		public void Added(GameResources amount, IEpisode episode, ResourceSource source)
		{
			var number = episode != null ? episode.EpisodeNum : 0;
			// Basic and rare are checked separately, so a change with both sends two events, and
			// one with neither or with only negative amounts sends none.
			if (amount.Basic > 0)
			{
				Analytics.Get<BasicSourceEvent>().Send(amount.Basic, number, source);
			}
			if (amount.Rare > 0)
			{
				Analytics.Get<RareSourceEvent>().Send(amount.Rare, number, source);
			}
		}

		public void Consumed(GameResources amount, IEpisode episode, ResourceSink sink, Dice dice = null)
		{
			var number = episode != null ? episode.EpisodeNum : 0;
			if (amount.Basic > 0)
			{
				Analytics.Get<BasicSinkEvent>().Send(amount.Basic, number, sink, dice);
			}
			if (amount.Rare > 0)
			{
				Analytics.Get<RareSinkEvent>().Send(amount.Rare, number, sink, dice);
			}
		}

		public void Added(GameResources amount, LevelMeta level, ResourceSource source)
		{
			// A null level reaches the episode overload as a null episode and is booked as episode
			// 0.
			Added(amount, level != null ? Episodes.EpisodeOf(level) : null, source);
		}

		public void Consumed(GameResources amount, LevelMeta level, ResourceSink sink, Dice dice = null)
		{
			Consumed(amount, level != null ? Episodes.EpisodeOf(level) : null, sink, dice);
		}
	}
}
