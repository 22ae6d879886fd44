/*
 * Orders occupant views: Sort, Return and BringToFront each take one occupant, and MaxOrder is
 * exposed.
 */
using fertilizer.geom;

namespace Belvalio
{
    public interface IOccupantSorter
    {
        void Return(ITileOccupantView occupant);
        void Sort(ITileOccupantView occupant);
        void BringToFront(ITileOccupantView occupant);

        int MaxOrder { get; }
    }
}
