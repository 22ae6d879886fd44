/*
 * Highlightable tile with a single Occupant property. AddOccupant takes the occupant's coordinate
 * and RemoveOccupant returns an occupant view. Empty, Occupant and the occupant's GameObject are
 * available for checks. It also exposes position, size, a move direction, a sorting order and
 * visibility.
 */
using fertilizer.geom;
using fertilizer.io;
using fertilizer.unity;
using strange.extensions.mediation.api;
using UnityEngine;

namespace Belvalio
{
    public interface ITileView : IHighlightable, IEffectView
	{
        void AddOccupant(Coordinate occupantLocation);
        ITileOccupantView RemoveOccupant();

        bool Empty { get; }
        ITileOccupantView Occupant { get; }

        GameObject OccupantObject { get; }

		Vector2 Position { get; }

        Vector3 Size { get; }

        Direction MoveDirection { get; }

        int SortingOrder { get; set; }

        bool Visible { get; set; }
	}
}
