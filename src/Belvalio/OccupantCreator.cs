/*
 * Builds tile occupants from settings handles. The prefab is loaded through the resource manager,
 * its ITileOccupantView is taken and placed at the coordinate by the grid controller, and that
 * same view is returned.
 */
using System;
using System.Collections.Generic;
using fertilizer.geom;
using fertilizer.io;

namespace Belvalio
{
	/// <summary>
	/// Makes an occupant from its prefab and puts it on the grid.
	/// </summary>
	public class OccupantCreator : IOccupantCreator
	{
		[Inject] public IResourceManager ResourceManager { get; set; }
		[Inject] public IGridController GridController { get; set; }

		public ITileOccupantView Create(TileOccupantSettingsHandle handle, Coordinate coord)
		{
			var occupant = ResourceManager.LoadPrefab(handle).Get<ITileOccupantView>();
			// The occupant is added before it is returned, so the caller gets a view the grid
			// already holds at coord.
			GridController.AddOccupant(coord, occupant);
			return occupant;
		}

		public ITileOccupantView Create(OccupantInformation occupant)
		{
			throw new NotImplementedException();
		}

		public ITileOccupantView Create(ITileOccupantSettings settings, Coordinate coord, List<IHasLoot> loots)
		{
			throw new NotImplementedException();
		}
	}
}
