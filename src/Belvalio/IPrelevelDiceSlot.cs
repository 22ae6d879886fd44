/*
 * View for one dice slot before a level. It exposes the dice view and its ability container, a
 * RectTransform for the dice position, shadow and element images, a level number, a Unity click
 * event and a Locked flag. All of these are read-only.
 */
using UnityEngine;
using fertilizer.unity;
using strange.extensions.mediation.api;
using UnityEngine.UI;
using UnityEngine.Events;

namespace Belvalio
{
    public interface IPrelevelDiceSlot : IComponent, IView
    {
        IDiceView Dice { get; }
        IAbilityContainer Ability { get; }
        RectTransform DicePosition { get; }
        Image Shadow { get; }
        int LevelNum { get; }
        UnityEvent OnClick { get; }
        Image Element { get; }
        bool Locked { get; }

    }
}
