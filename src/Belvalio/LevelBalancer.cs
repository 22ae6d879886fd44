using System.Collections.Generic;

namespace Belvalio
{
	/// <summary>
	/// What the balancer knows of one occupant of a level.
	/// </summary>
	public class OccupantInformation
	{
	}

	/// <summary>
	/// Balances a level's occupants to a strength; the player's strength is the attack of the
	/// player's dice.
	/// </summary>
	public class LevelBalancer
	{
		protected readonly IBattleRules battleRules;
		protected readonly IInGameSettings ingameSettings;

		public LevelBalancer(IBattleRules battleRules, IInGameSettings ingameSettings)
		{
			this.battleRules = battleRules;
			this.ingameSettings = ingameSettings;
		}

		public int PlayerStrength { get { return battleRules.Attack; } }

		/// <summary>
		/// The strength that the level was last balanced to.
		/// </summary>
		public int LevelStrength { get; private set; }

		public List<OccupantInformation> Occupants { get; private set; }

		public virtual void Balance(int levelStrength, List<OccupantInformation> occupants)
		{
			LevelStrength = levelStrength;
			Occupants = occupants;
		}
	}
}
