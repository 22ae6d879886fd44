/*
 * View component that builds EffectTarget values from a component, from GameObjects, or from two
 * cameras with a plane and a target.
 */
using UnityEngine;
using fertilizer;
using fertilizer.unity;
using strange.extensions.mediation.api;

namespace Belvalio
{
    public interface IEffectView : IComponent, IView
    {
        EffectTarget Target(IComponent target);

        /// <summary>
        /// The first GameObject is a required parameter, so this overload always receives at least
        /// one target.
        /// </summary>
        EffectTarget Target(GameObject target, params GameObject[] targets);

        EffectTarget TargetWithCameras(ICamera from, ICamera to, IHasPlane plane, GameObject target);
    }
}
