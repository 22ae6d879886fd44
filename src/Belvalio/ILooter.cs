/*
 * Produces loot callbacks for an occupant, optionally from a start location, with a grid flag. It
 * also returns a collector for an IHasLoot.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Belvalio
{
    public interface ILooter
    {
        List<LootCallback> Loot(ITileOccupantView occupant, bool grid);

        List<LootCallback> Loot(ITileOccupantView occupant, Vector3 startLoc, bool grid);

        ILootCollector GetCollector(IHasLoot hasLoot);
    }
}
