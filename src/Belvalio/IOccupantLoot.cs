/*
 * Single-member contract exposing a list of IHasLoot entries.
 */
using System.Collections.Generic;

namespace Belvalio
{
    public interface IOccupantLoot
    {
        List<IHasLoot> Loots { get; } 
    }
}
