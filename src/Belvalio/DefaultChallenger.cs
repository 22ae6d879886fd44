/*
 * Turns a level's challenge into occupant replacement. ReplaceFor on settings picks a
 * transformation target, and ReplaceFor on a view either builds the replacement through the
 * occupant creator at the given coordinate or keeps the view. The base class never replaces; a
 * subclass switches replacement on by overriding Replace and ItemTransformations.
 */
using System.Collections.Generic;
using fertilizer.geom;
using fertilizer.util;

namespace Belvalio
{
	/// <summary>
	/// Runs a level's challenge: when it replaces, an occupant becomes the first item
	/// transformation that the randomizer hits, else it stays.
	/// </summary>
	public class DefaultChallenger : ILevelChallenger
	{
		protected readonly IOccupantCreator occupantCreator;
		protected readonly Provider<SelectedLevel> selectedLevel;
		protected readonly IEpisodeList episodes;
		protected readonly IRandomizer randomizer;
		protected IExecutable executable;

		public DefaultChallenger(IOccupantCreator occupantCreator, Provider<SelectedLevel> selectedLevel, IEpisodeList episodes, ILevelChallenge challenge, IRandomizer randomizer)
		{
			this.occupantCreator = occupantCreator;
			this.selectedLevel = selectedLevel;
			this.episodes = episodes;
			this.randomizer = randomizer;
			executable = challenge;
		}

		public IExecutable Executable
		{
			get { return executable; }
			set { executable = value; }
		}

		public ILevelChallenge ChallengeBase { get { return executable as ILevelChallenge; } }

		protected virtual List<ItemTransformation> ItemTransformations
		{
			get { return new List<ItemTransformation>(); }
		}

		protected virtual bool Replace
		{
			get { return false; }
		}

		/// <summary>
		/// Transformations are tried in list order, each with its own randomizer.Hit on its
		/// Probability; the first hit wins, so a later entry is only reached when every earlier one
		/// missed.
		/// </summary>
		public TileOccupantSettingsHandle ReplaceFor(ITileOccupantSettings settings)
		{
			if (Replace)
			{
				foreach (var transformation in ItemTransformations)
				{
					if (randomizer.Hit(transformation.Probability))
					{
						return transformation.TransformTo;
					}
				}
			}
			return null;
		}

		public ITileOccupantView ReplaceFor(ITileOccupantView occupant, Coordinate coord)
		{
			var replacement = ReplaceFor(occupant);
			// A null target gives back the same occupant object.
			return replacement == null ? occupant : occupantCreator.Create(replacement, coord);
		}
	}
}
