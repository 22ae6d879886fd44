/*
 * Replaces an occupant at a coordinate, or maps settings to a replacement settings handle.
 */
using fertilizer.geom;

namespace Belvalio
{
    public interface IOccupantReplacer
    {
        ITileOccupantView ReplaceFor(ITileOccupantView occupant, Coordinate coord);

		TileOccupantSettingsHandle ReplaceFor(ITileOccupantSettings settings);
    }
}
