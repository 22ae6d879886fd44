/*
 * Skill level that joins the area-attack and player-skill contracts and adds an integer shield
 * count.
 */
using LitJson;
using UnityEngine;

namespace Belvalio
{
    public interface IFireShieldLevel : IAreaAttackLevel, IPlayerSkillLevel
    {
        int Shields { get; }
    }
}
