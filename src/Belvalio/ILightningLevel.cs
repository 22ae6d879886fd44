/*
 * Area-attack and player skill level exposing its list of ChainLightning entries.
 */
using System.Collections.Generic;

namespace Belvalio
{
    public interface ILightningLevel : IAreaAttackLevel, IPlayerSkillLevel
    {
        List<ChainLightning> Chain { get; }
    }
}
