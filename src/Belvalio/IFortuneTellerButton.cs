/*
 * View component with a UI Button and a read-only Unlocked flag, so callers can read the unlock
 * state but not set it here.
 */
using UnityEngine;
using UnityEngine.UI;
using strange.extensions.mediation.api;
using fertilizer.unity;
using fertilizer;
using strange.extensions.command.api;
using strange.extensions.command.impl;

namespace Belvalio
{
    public interface IFortuneTellerButton : IComponent, IView
    {
        Button Button { get; }

        bool Unlocked { get; }
    }
}
