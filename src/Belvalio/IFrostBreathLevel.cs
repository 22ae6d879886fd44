/*
 * Skill level that joins the area-attack and player-skill contracts and adds a Stun flag.
 */
using LitJson;
using UnityEngine;

namespace Belvalio
{
    public interface IFrostBreathLevel : IAreaAttackLevel, IPlayerSkillLevel
    {
        bool Stun { get; }
    }
}
