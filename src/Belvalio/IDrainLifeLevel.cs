/*
 * Skill level that joins the area-attack and player-skill level contracts and adds an integer
 * DrainAmount.
 */
using LitJson;
using UnityEngine;

namespace Belvalio
{
    public interface IDrainLifeLevel : IAreaAttackLevel, IPlayerSkillLevel
    {
        int DrainAmount { get; }
    }
}
