/*
 * Serves daily levels after its Ready promise: today's level and all levels, the next slot, an
 * attempt, progress per level, gold reward ranges, counters per level, the current time and
 * starting a level.
 */
using UnityEngine;
using System.Collections.Generic;
using strange.extensions.promise.api;
using fertilizer.notifications;
using System;
using fertilizer;
using fertilizer.unity;
using UnityEngine.UI;

namespace Belvalio
{
	public interface IDailyLevelService
	{
		IPromise Ready { get; }

		IDailyLevel Today { get; }

		List<IDailyLevel> Levels { get; }

		LevelMeta GetLevel ();

		IDailyLevelSlot GetNextSlot ();

		DailyLevelAttempt GetAttempt ();

		bool Playable { get; }

		int GetProgress (IDailyLevel level);

		/// <summary>
		/// Writes the gold reward range for the given slot on the given level into min and max.
		/// </summary>
		void GetGoldReward (IDailyLevelSlot slot, IDailyLevel level, out int min, out int max);

		ICounter RegisterCounter (IDailyLevel level);

		IDailyLevelFeature DailyLevelFeature { get; }

		DateTime Now { get; }

		void Start (int level);
	}
}
