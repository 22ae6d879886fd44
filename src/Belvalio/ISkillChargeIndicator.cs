/*
 * Highlightable indicator for one SkillChargeType holding a Value out of Max. ChargeBy and
 * ChargeTo each take an amount and an animate flag and return a promise. Charging, Full and
 * Charged(amount) let callers query its state. It also links to its ingredient, charge recipe and
 * dice index, shows text, and has a settable match sprite.
 */
using System;
using fertilizer.unity;

using strange.extensions.mediation.api;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using strange.extensions.signal.api;
using strange.extensions.signal.impl;
using strange.extensions.promise.api;

namespace Belvalio
{
    public interface ISkillChargeIndicator : IHighlightable, IHasRecipe
    {

        SkillChargeType Type { get; }
        IPromise ChargeBy (int amount, bool animate);
        IPromise ChargeTo (int amount, bool animate);
        bool Charging { get; }
        int Value { get; }
        int Max { get; }
        bool Charged (int amount);
        bool Full { get; }
        string Text { get; }
		IIngredient Ingredient { get; }
        ISkillChargeRecipe ChargeRecipe { get; }
        int DiceIndex { get; }
        Sprite MatchSprite { get; set; }

    }
}
