/*
 * An info item used in recipes. It has a settable face type and matched flag, a Match call that
 * takes a sprite, and a sizzle toggle.
 */
using System;
using UnityEngine;
using strange.extensions.mediation.api;

namespace Belvalio {
  public interface IIngredient : IInfoItem {
    Sprite RecipeSprite { get; set; }
    void RemoveBackground();
    IEffect UnmatchEffect { get; }
    bool Matched { get; set; }
    FaceType Type { get; set; }
    void Match(Sprite matchSprite);
    void SetSizzle(bool sizzle);
  }
}
