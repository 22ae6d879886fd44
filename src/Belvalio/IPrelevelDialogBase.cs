/*
 * Direct-open dialog over PrelevelOptions whose DirectOpen overloads all take a title, level,
 * level type and resource sink and return a string promise. It exposes the dice input, start
 * button, slot array and energy cost populator, and a Fortunes Favor transform with a flag saying
 * whether that is supported. Two settable flags gate examining and changing dice.
 */
using strange.extensions.promise.api;
using fertilizer.unity;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine;

namespace Belvalio
{
    public interface IPrelevelDialogBase : IDirectOpenDialog<PrelevelOptions>
    {
        IPrelevelDiceInput DiceInput { get; }
        Button StartGameButton { get; }
        PrelevelDiceSlot[] DiceSlots { get; }
        PrelevelOptions PrelevelOptions { get; }
        IPromise<string> DirectOpen(string title, LevelMeta level, LevelType levelType, ResourceSink resourceSink);
        /// <summary>
        /// The two longer overloads add a dice positioner and level balancer, then either a
        /// PlayCost or an IFortunesFavor.
        /// </summary>
        IPromise<string> DirectOpen(string title, LevelMeta level, IDicePositioner positionSetter, ILevelBalancer levelBalancer, LevelType levelType, ResourceSink resourceSink, PlayCost cost);

        IPromise<string> DirectOpen(string title, LevelMeta level, IDicePositioner positionSetter, ILevelBalancer levelBalancer, LevelType levelType, ResourceSink resourceSink, IFortunesFavor fortunesFavor);
        IEnergyCostPopulator EnergyCost { get; }

        bool DisableExamine { get; set; }
        bool AllowChangeDice { get; set; }
        RectTransform FortunesFavor { get; }
        bool SupportFortunesFavor { get; }
    }
}
