using System.Collections.Generic;
using System.Linq;
using strange.extensions.promise.api;
using strange.extensions.promise.impl;
using LitJson;

namespace Belvalio
{
	/// <summary>
	/// The episodes in order, numbered from 1. A progression's TotalProgress counts the levels
	/// won in order, so it is the global index of the next level to play: levels below it are
	/// completed, the one at it is open.
	/// </summary>
	public class EpisodeList : IEpisodeList
	{
		private readonly Promise ready = new Promise();

		public EpisodeList(JsonData data)
		{
			Episodes = Enumerable.Range(0, data.Count).Select(i => (IEpisode)new Episode(data[i])).ToList();
			for (var i = 0; i < Episodes.Count; i++)
			{
				Episodes[i].EpisodeNum = i + 1;
			}
			ready.Dispatch();
		}

		public IPromise Ready { get { return ready; } }
		public List<IEpisode> Episodes { get; private set; }
		public List<IEpisode> SagaMapEpisodes { get { return Episodes.Where(e => e.IncludeIntoEpisodeList).ToList(); } }
		public IEpisode First { get { return Episodes.FirstOrDefault(); } }
		public IEpisode Last { get { return Episodes.LastOrDefault(); } }

		private IEnumerable<LevelMeta> all
		{
			get { return Episodes.SelectMany(e => e.Levels); }
		}

		public LevelMeta LevelByIndex(int index)
		{
			return all.FirstOrDefault(l => l.GlobalIndex == index);
		}

		public List<LevelMeta> Levels()
		{
			return all.ToList();
		}

		public List<LevelMeta> Levels(int indexStart, int indexEnd)
		{
			return all.Where(l => l.GlobalIndex >= indexStart && l.GlobalIndex <= indexEnd).ToList();
		}

		public LevelMeta Next(Progression progression)
		{
			return LevelByIndex(progression.TotalProgress);
		}

		public LevelMeta Next(LevelMeta level)
		{
			return LevelByIndex(level.GlobalIndex + 1);
		}

		public LevelMeta LevelByProgress(Progression progression, bool includeNotCompleted = false)
		{
			return LevelByProgress(progression.TotalProgress, includeNotCompleted);
		}

		public LevelMeta LevelByProgress(int totalProgress, bool includeNotCompleted = false)
		{
			return LevelByIndex(includeNotCompleted ? totalProgress : totalProgress - 1);
		}

		public IEpisode EpisodeOf(LevelMeta level)
		{
			int index;
			return EpisodeOf(level, out index);
		}

		public IEpisode EpisodeOf(LevelMeta level, out int index)
		{
			foreach (var episode in Episodes)
			{
				index = episode.Levels.FindIndex(l => l.GlobalIndex == level.GlobalIndex);
				if (index >= 0)
				{
					return episode;
				}
			}
			index = -1;
			return null;
		}

		public IEpisode EpisodeOf(Progression progression)
		{
			return CurrentEpisode(progression);
		}

		public void UpdateAttempt(Progression progression, LevelMeta level, bool victory)
		{
			if (victory && level.GlobalIndex == progression.TotalProgress)
			{
				progression.TotalProgress++;
			}
		}

		/// <summary>
		/// The episode of the next level, or the last one when every level is won.
		/// </summary>
		public IEpisode CurrentEpisode(Progression progression)
		{
			var next = Next(progression);
			return next != null ? EpisodeOf(next) : Last;
		}

		public bool IsOpen(Progression progression, LevelMeta level)
		{
			return level.GlobalIndex <= progression.TotalProgress;
		}

		public bool IsCompleted(Progression progression, LevelMeta level)
		{
			return level.GlobalIndex < progression.TotalProgress;
		}

		public int IndexOfLevelInEpisode(Progression progression)
		{
			var next = Next(progression);
			int index;
			return next != null && EpisodeOf(next, out index) != null ? index : -1;
		}

		/// <summary>
		/// The progression's next level is the last of all.
		/// </summary>
		public bool IsLast(Progression progression, LevelMeta levelMeta)
		{
			return IsLast(levelMeta) && levelMeta.GlobalIndex == progression.TotalProgress;
		}

		/// <summary>
		/// The last level of all.
		/// </summary>
		public bool IsLast(LevelMeta levelMeta)
		{
			var last = all.LastOrDefault();
			return last != null && last.GlobalIndex == levelMeta.GlobalIndex;
		}
	}
}
