/*
 * Monster configuration layered on tile occupant settings. It holds integer range, strength,
 * health, armor and threat, two attack effects, flags for ranged, stun and ignoring level end, and
 * a list of IHealthSkillInvocation entries.
 */
using System.Collections.Generic;
using fertilizer;
using fertilizer.io;
using UnityEngine;

namespace Belvalio
{
    public interface IMonsterSettings : ITileOccupantSettings, IHasResources
    {
        int AttackRange { get; }
        int AttackStrength { get; }
        int InitialHealth { get; }
        int InitialArmor { get; }
        int BaseThreatLevel { get; }

        IEffect AttackEffect { get; }
        IEffect AttackSupportEffect { get; }
        bool Ranged { get; }
        bool IgnoreLevelEnd { get; }
        List<IHealthSkillInvocation> HealthSkillInvocations { get; }

        bool CanStun { get; }
    }
}
