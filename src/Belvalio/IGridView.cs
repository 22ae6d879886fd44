/*
 * Declares the view side of the grid. It builds rows with AddRow, finds tiles and occupants by
 * position, and maps an occupant or a tile back to its coordinate. It also exposes layout values,
 * gravity, outlines and targeting state.
 */
using System.Collections.Generic;
using fertilizer.unity;
using UnityEngine;
using strange.extensions.mediation.api;
using fertilizer.geom;

namespace Belvalio {
  using fertilizer;

  /**
    Represents and controls top-level grid elements, like the grid background.
  */
  public interface IGridView : IHighlightable, IComponent, IView {
    void AddRow(int row, int width, bool visible);
    void Refresh();
    /// <summary>
    /// Tiles can be looked up by separate x and y ints or by a single Coordinate.
    /// </summary>
    ITileView TileAt(int x, int y);
    ITileView TileAt(Coordinate coordinate);
    ITileOccupantView OccupantAt(Coordinate coordinate);
    Coordinate LocationOf(ITileOccupantView occupant);
    Coordinate LocationOf(ITileView tile);

    Vector2 TileSize { get; }
    int Width { get; }
    int Height { get; }
    Transform Grid { get; }
    GameObject RowAt(int y);
    int VisibleHeight { get; }
    float GravityMagnitude { get; }
    IOutlineView[] CurrentOutlines { get; }
    bool TargetingEnabled { get; set; }
    void EnableTargeting(List<ITileView> tiles);
    bool AcceptTarget(ITileView tile);
    IOutlineView TargetingView { get; }
    
  }
}
