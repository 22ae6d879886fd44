using System.Collections.Generic;
using fertilizer.analytics;

namespace Belvalio
{
	/// <summary>
	/// Reports a die's level-up: the die, its new level and the level the player has reached.
	/// </summary>
	public class DiceUpgradedEvent : IEvent
	{
		public void Send(Dice dice, IEpisodeList episodes, Progression progression)
		{
			var reached = episodes.LevelByProgress(progression, true);
			UnityEngine.Analytics.Analytics.CustomEvent("DiceUpgraded", new Dictionary<string, object>
			{
				{ "dice", dice.Name },
				{ "level", dice.Level },
				{ "reached", reached != null ? reached.GlobalIndex : 0 }
			});
		}
	}
}
