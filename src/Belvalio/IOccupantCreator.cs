/*
 * Three Create overloads build an occupant view: from a settings handle and coordinate, from
 * OccupantInformation, or from settings, a coordinate and loots.
 */
using fertilizer.geom;

namespace Belvalio
{
    public interface IOccupantCreator
    {
        ITileOccupantView Create(TileOccupantSettingsHandle handle, Coordinate coord);

        ITileOccupantView Create(OccupantInformation occupant);

        ITileOccupantView Create(ITileOccupantSettings settings, Coordinate coord, System.Collections.Generic.List<IHasLoot> loots);
    }
}
