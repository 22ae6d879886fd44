/*
 * Keeps a level's occupants in one list in the order they were added, and each occupant carries
 * its own Location. Lookups, counts, existence checks and ForEach all go through GetOccupants<O>,
 * which keeps the list entries of type O that pass an optional predicate, so Find returns the
 * earliest added match. Removing only takes an occupant out of the list, while DestroyOccupant
 * also calls its Destroy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using fertilizer.geom;
using strange.extensions.promise.api;

namespace Belvalio
{
	/// <summary>
	/// The occupants on a level's grid, each at its location; finding, counting and removing them
	/// work here, while moving, damaging and the grid's geometry belong to the battle.
	/// </summary>
	public class GridController : IGridController
	{
		/// <summary>
		/// Duplicates are not prevented, so adding the same occupant twice lists it twice, and one
		/// Remove takes out only the first.
		/// </summary>
		private readonly List<ITileOccupantView> occupants = new List<ITileOccupantView>();

		public List<ITileOccupantView> Occupants { get { return occupants; } }

		public IGridView Grid { get { throw new NotImplementedException(); } }
		public int VisibleHeight { get { throw new NotImplementedException(); } }
		public int Width { get { throw new NotImplementedException(); } }
		public int Height { get { throw new NotImplementedException(); } }
		public float TileSize { get { throw new NotImplementedException(); } }

		public void AddOccupant(Coordinate coordinate, ITileOccupantView occupantView)
		{
			// The location lives on the occupant; this list holds no coordinate of its own.
			occupantView.Location = coordinate;
			occupants.Add(occupantView);
		}

		public ITileOccupantView GetOccupant(Coordinate coordinate)
		{
			// With several occupants on one coordinate, the earliest added wins; with none, the
			// result is null.
			return Find(occupant => occupant.Location.Equals(coordinate));
		}

		public O GetOccupant<O>(Coordinate coordinate) where O : ITileOccupantView
		{
			return Find<O>(occupant => occupant.Location.Equals(coordinate));
		}

		public ITileOccupantView RemoveOccupant(Coordinate coordinate)
		{
			// If the coordinate is empty, the null from GetOccupant makes Remove do nothing, and
			// null is returned.
			var occupant = GetOccupant(coordinate);
			occupants.Remove(occupant);
			return occupant;
		}

		public void RemoveOccupant(ITileOccupantView occupant)
		{
			// An occupant that is not in the list is ignored.
			occupants.Remove(occupant);
		}

		public void DestroyOccupant(ITileOccupantView occupant)
		{
			// Removed first, so nothing that Destroy sets off finds the occupant in the list any
			// more.
			occupants.Remove(occupant);
			occupant.Destroy();
		}

		public void ClearGrid()
		{
			// Walks a copy, because DestroyOccupant removes from occupants and walking the live
			// list would change it mid-walk.
			occupants.ToList().ForEach(DestroyOccupant);
		}

		public void CollectOccupant(ITileOccupantView occupant)
		{
			// Unlike DestroyOccupant, this leaves the occupant's object as it is.
			occupants.Remove(occupant);
		}

		public Coordinate GetLocation(ITileOccupantView occupant)
		{
			// Reads the occupant directly, so it answers even for an occupant that is no longer in
			// the list.
			return occupant.Location;
		}

		public void ForEach<O>(Action<O> onOccupant, Predicate<O> filter = null) where O : ITileOccupantView
		{
			// GetOccupants returns a new list, so onOccupant may add or remove occupants without
			// disturbing the walk.
			GetOccupants(filter).ForEach(onOccupant);
		}

		public void ForEach(Action<ITileOccupantView> onOccupant, Predicate<ITileOccupantView> filter = null)
		{
			// Covers every listed occupant that passes filter.
			ForEach<ITileOccupantView>(onOccupant, filter);
		}

		public ITileOccupantView Find(Predicate<ITileOccupantView> filter)
		{
			return Find<ITileOccupantView>(filter);
		}

		public O Find<O>(Predicate<O> filter) where O : ITileOccupantView
		{
			// Gives default(O) when nothing matches, which is null for reference types.
			return GetOccupants(filter).FirstOrDefault();
		}

		public List<ITileOccupantView> GetOccupants(params OccupantState[] states)
		{
			return GetOccupants<ITileOccupantView>(states);
		}

		public List<O> GetOccupants<O>(params OccupantState[] states) where O : ITileOccupantView
		{
			// What a match of states means is left to each occupant's Is.
			return GetOccupants<O>(occupant => occupant.Is(states));
		}

		public List<O> GetOccupants<O>(Predicate<O> filter = null) where O : ITileOccupantView
		{
			// OfType<O> drops entries of other types and null entries; a null filter keeps every
			// remaining one.
			return occupants.OfType<O>().Where(occupant => filter == null || filter(occupant)).ToList();
		}

		public int Count(Predicate<ITileOccupantView> filter = null)
		{
			return Count<ITileOccupantView>(filter);
		}

		public int Count<O>(Predicate<O> filter = null) where O : ITileOccupantView
		{
			// Builds a full list just to count it.
			return GetOccupants(filter).Count;
		}

		public int Count(params OccupantState[] states)
		{
			return GetOccupants(states).Count;
		}

		public bool Exists(params OccupantState[] states)
		{
			return Count(states) > 0;
		}

		public bool Exists(Predicate<ITileOccupantView> filter = null)
		{
			return Count(filter) > 0;
		}

		public bool Exists<O>(Predicate<O> filter = null) where O : ITileOccupantView
		{
			// Calls the generic Count<O>, so only occupants of type O are counted.
			return Count(filter) > 0;
		}

		public void MoveOccupant(ITileOccupantView mover)
		{
			throw new NotImplementedException();
		}

		public void Replace(ITileOccupantView occupant, TileOccupantSettings replacer, IEffect overrideEffect = null)
		{
			throw new NotImplementedException();
		}

		public bool DamageOccupant(ITileOccupantView occupant, int totalDamage, bool retarget = true, bool processDeath = true, TileOccupantSettings replacer = null, IEffect overrideEffect = null)
		{
			throw new NotImplementedException();
		}

		public IPromise<bool> DamageOccupant(ITileOccupantView occupant, int totalDamage, Func<ITileOccupantView, int, IPromise> armorDamage, Func<ITileOccupantView, int, IPromise> healthDamage, bool retarget = true, bool processDeath = true, TileOccupantSettings replacer = null, IEffect overrideEffect = null)
		{
			throw new NotImplementedException();
		}

		public IPromise<bool> DamageOccupantP(ITileOccupantView occupant, int totalDamage, bool retarget = true, bool processDeath = true, TileOccupantSettings replacer = null, IEffect overrideEffect = null)
		{
			throw new NotImplementedException();
		}

		public void ForFrontRow<O>(Action<O> onOccupant, Predicate<O> filter = null) where O : ITileOccupantView
		{
			throw new NotImplementedException();
		}

		public void ForFrontRow(Action<ITileOccupantView> onOccupant, Predicate<ITileOccupantView> filter = null)
		{
			throw new NotImplementedException();
		}

		public ITileView GetTile(Coordinate coordinate)
		{
			throw new NotImplementedException();
		}

		public Coordinate GetLocation(ITileView tile)
		{
			throw new NotImplementedException();
		}

		public bool IsOnFrontRow(ITileOccupantView occupant)
		{
			throw new NotImplementedException();
		}

		public List<ITileOccupantView> GetFrontRow(Predicate<ITileOccupantView> filter = null)
		{
			throw new NotImplementedException();
		}

		public List<O> GetFrontRow<O>(Predicate<O> filter = null) where O : ITileOccupantView
		{
			throw new NotImplementedException();
		}

		public int GetDistance(ITileView tile)
		{
			throw new NotImplementedException();
		}

		public int GetDistance(ITileOccupantView occupant)
		{
			throw new NotImplementedException();
		}

		public int GetDistance(Coordinate coord)
		{
			throw new NotImplementedException();
		}

		public List<O> GetVisible<O>(Predicate<O> filter = null) where O : ITileOccupantView
		{
			throw new NotImplementedException();
		}

		public List<ITileView> GetVisible(Predicate<ITileView> filter = null, bool includeHalfRow = false)
		{
			throw new NotImplementedException();
		}

		public bool IsVisible(ITileOccupantView occupant, bool includeHalfRow = false)
		{
			throw new NotImplementedException();
		}

		public bool AreVisible(List<Coordinate> coordinates, bool includeHalfRow = false)
		{
			throw new NotImplementedException();
		}

		public bool IsVisible(Coordinate coordinate, bool includeHalfRow = false)
		{
			throw new NotImplementedException();
		}
	}
}
