/*
 * Derives an ILevelStrength from a level, dice views and favoured element types, and exposes a
 * normalized dice level.
 */
using System.Collections.Generic;

namespace Belvalio
{
    public interface ILevelBalancer
    {
        ILevelStrength CalculateLevelStrength(LevelMeta level, List<IDiceView> dice, List<ElementType> fortuneFavors);
        int NormalizedDiceLevel { get; }
    }
}
