/*
 * Ordered catalogue of episodes and their levels, behind a Ready promise. Queries accept a
 * LevelMeta, a Progression, a flat level index or a total progress count. UpdateAttempt records a
 * win or a loss for one level within a Progression.
 */
using UnityEngine;
using System.Collections.Generic;
using fertilizer.io;
using strange.extensions.promise.api;
using LitJson;
using strange.extensions.injector.api;

namespace Belvalio
{
	public interface IEpisodeList
	{
        /// <summary>
        /// Ready is a promise rather than a flag, so callers attach to its resolution instead of
        /// polling.
        /// </summary>
        IPromise Ready { get; }

		List<IEpisode> Episodes { get; }

        List<IEpisode> SagaMapEpisodes { get; }

		IEpisode First { get; }

		IEpisode Last { get; }

		LevelMeta Next(Progression progression);

		LevelMeta Next(LevelMeta level);

		LevelMeta LevelByIndex(int index);

		/// <summary>
		/// includeNotCompleted defaults to false here and in the int overload below.
		/// </summary>
		LevelMeta LevelByProgress(Progression progression, bool includeNotCompleted = false);

        LevelMeta LevelByProgress(int totalProgress, bool includeNotCompleted = false);

        List<LevelMeta> Levels();

        List<LevelMeta> Levels(int indexStart, int indexEnd);

		IEpisode EpisodeOf(LevelMeta level);

		/// <summary>
		/// Same lookup as the overload above, but it also returns the level's position through the
		/// out parameter.
		/// </summary>
		IEpisode EpisodeOf(LevelMeta level, out int index);

		IEpisode EpisodeOf(Progression progression);

		void UpdateAttempt(Progression progression, LevelMeta level, bool victory);

		IEpisode CurrentEpisode(Progression progression);

		bool IsOpen(Progression progression, LevelMeta level);

		bool IsCompleted(Progression progression, LevelMeta level);

		int IndexOfLevelInEpisode(Progression progression);

		bool IsLast(Progression progression, LevelMeta levelMeta);

		bool IsLast(LevelMeta levelMeta);
    }
}
