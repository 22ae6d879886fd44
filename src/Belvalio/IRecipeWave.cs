/*
 * View exposing a particle system and two animation curves, one named for the no-skill case.
 */
using fertilizer.unity;
using strange.extensions.mediation.api;
using UnityEngine;

namespace Belvalio
{
    public interface IRecipeWave : IComponent, IView
    {
        ParticleSystem Wave { get; }
        AnimationCurve Movement { get; }
         AnimationCurve NoSkillMovement { get; }

    }
}
