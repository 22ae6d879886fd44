/*
 * Tracks cascading: callers report emptied coordinates through Vacated, optionally as a test or
 * with cascading into vacated cells allowed, and Update returns a list of tile occupant views.
 */
using System.Collections.Generic;
using fertilizer;
using fertilizer.geom;
using fertilizer.unity;
using UnityEngine;

namespace Belvalio
{
	public interface ICascader
	{
		bool Cascading { get; }

		bool Vacated (List<Coordinate> emptied, bool test);

		bool Vacated (List<Coordinate> emptied, bool test, bool canCascadeToVacated);

		List<ITileOccupantView> Update ();
	}
}
