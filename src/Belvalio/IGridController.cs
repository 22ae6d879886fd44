/*
 * Declares the grid-level contract for reading and changing which occupant sits on which tile:
 * looking occupants up by coordinate, moving, adding, replacing, damaging, collecting, removing
 * and destroying them. Most queries come in pairs, a non-generic form over ITileOccupantView and a
 * generic form for a subtype O of it. Filters default to null. Layout values such as width,
 * height, visible height and tile size sit beside the IGridView exposed through Grid.
 */
using System;
using System.Collections.Generic;
using fertilizer;
using fertilizer.geom;
using strange.extensions.promise.api;

namespace Belvalio {
  /**
    Controls grid logic.
	*/
  public interface IGridController {
    IGridView Grid { get; }
    int VisibleHeight {get;}
    int Width { get; }
		int Height { get; }
		float TileSize { get; }
		List<ITileOccupantView> Occupants { get; }

    ITileOccupantView GetOccupant (Coordinate coordinate);
    O GetOccupant<O>(Coordinate coordinate) where O : ITileOccupantView;
		void MoveOccupant(ITileOccupantView mover);
		void Replace(ITileOccupantView occupant, TileOccupantSettings replacer, IEffect overrideEffect = null);
    /// <summary>
    /// Synchronous damage call that returns its bool at once. retarget and processDeath default to
    /// true, and replacer and overrideEffect default to null, the same defaults that Replace uses
    /// for its last argument.
    /// </summary>
    bool DamageOccupant(ITileOccupantView occupant, int totalDamage, bool retarget = true, bool processDeath = true, TileOccupantSettings replacer = null, IEffect overrideEffect = null);
    /// <summary>
    /// Promise-based damage call that takes two callbacks. Each receives the occupant and an int
    /// and returns a promise, so the caller decides what runs for the armor part and the health
    /// part before the bool result resolves.
    /// </summary>
    IPromise<bool> DamageOccupant(ITileOccupantView occupant, int totalDamage, Func<ITileOccupantView, int, IPromise> armorDamage, Func<ITileOccupantView, int, IPromise> healthDamage, bool retarget = true, bool processDeath = true, TileOccupantSettings replacer = null, IEffect overrideEffect = null);
    IPromise<bool> DamageOccupantP(ITileOccupantView occupant, int totalDamage, bool retarget = true, bool processDeath = true, TileOccupantSettings replacer = null, IEffect overrideEffect = null);
    void CollectOccupant(ITileOccupantView occupant);
		void AddOccupant(Coordinate coordinate, ITileOccupantView occupantView);
    void ForEach<O>(Action<O> onOccupant, Predicate<O> filter = null) where O : ITileOccupantView;
    void ForEach(Action<ITileOccupantView> onOccupant, Predicate<ITileOccupantView> filter = null);
    void ForFrontRow<O>(Action<O> onOccupant, Predicate<O> filter = null) where O : ITileOccupantView;
    void ForFrontRow(Action<ITileOccupantView> onOccupant, Predicate<ITileOccupantView> filter = null);
    ITileOccupantView Find(Predicate<ITileOccupantView> filter);
    O Find<O>(Predicate<O> filter) where O : ITileOccupantView;
    ITileOccupantView RemoveOccupant(Coordinate coordinate);
    void RemoveOccupant(ITileOccupantView occupant);
    ITileView GetTile(Coordinate coordinate);
    Coordinate GetLocation(ITileOccupantView occupant);
    Coordinate GetLocation(ITileView tile);
    bool IsOnFrontRow(ITileOccupantView occupant);
    /// <summary>
    /// Because of params, callers may pass no states, one, or several, for example GetOccupants(a,
    /// b). Passing none gives an empty array.
    /// </summary>
    List<ITileOccupantView> GetOccupants(params OccupantState[] states);
    List<O> GetOccupants<O>(params OccupantState[] states) where O : ITileOccupantView;
    List<O> GetOccupants<O>(Predicate<O> filter = null) where O : ITileOccupantView;
    List<ITileOccupantView> GetFrontRow(Predicate<ITileOccupantView> filter = null);
    List<O> GetFrontRow<O>(Predicate<O> filter = null) where O : ITileOccupantView;
    int GetDistance(ITileView tile);
    int GetDistance(ITileOccupantView occupant);
    int GetDistance(Coordinate coord);
    List<O> GetVisible<O>(Predicate<O> filter = null) where O : ITileOccupantView;
    /// <summary>
    /// includeHalfRow defaults to false here and in the IsVisible and AreVisible overloads, so
    /// callers must opt in to the half row.
    /// </summary>
    List<ITileView> GetVisible(Predicate<ITileView> filter = null, bool includeHalfRow = false);
    bool IsVisible(ITileOccupantView occupant, bool includeHalfRow = false);
    bool AreVisible(List<Coordinate> coordinates, bool includeHalfRow = false);
    bool IsVisible(Coordinate coordinate, bool includeHalfRow = false);
    int Count(Predicate<ITileOccupantView> filter = null);
    int Count<O>(Predicate<O> filter = null) where O : ITileOccupantView;
    int Count(params OccupantState[] states);
    void DestroyOccupant(ITileOccupantView occupant);
    bool Exists(params OccupantState[] states);
    bool Exists(Predicate<ITileOccupantView> filter = null);
    bool Exists<O>(Predicate<O> filter = null) where O : ITileOccupantView;
    /// <summary>
    /// Destroys every occupant and empties the grid.
    /// </summary>
    void ClearGrid();
  }
}
