/*
 * List of gacha bonuses tied to a single player level.
 */
using System.Collections.Generic;
using LitJson;

namespace Belvalio
{
    public interface IGachaBonusSettings
    {
        List<IGachaBonus> Bonus { get; }
        int PlayerLevel { get; }
    }
}
