/*
 * A level challenge that loads through a resource manager, returns the level for a weekday or all
 * levels, and holds a float level pool.
 */
using System;
using System.Collections.Generic;
using fertilizer.io;
using strange.extensions.promise.api;

namespace Belvalio
{
	public interface IDailyLevelFeature : ILevelChallenge
	{
		void Load (IResourceManager resourceManager);

		IDailyLevel GetLevel (DayOfWeek day);

		List<IDailyLevel> All { get; }

		float LevelPool { get; }
	}
}
