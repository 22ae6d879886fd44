/*
 * A view with settable background sprites for the grid area and the dice area.
 */
using fertilizer.unity;
using UnityEngine;
using strange.extensions.mediation.api;

namespace Belvalio {
  public interface IHud : IComponent, IView {
    Sprite GridBackground { get; set; }
    Sprite DiceBackground { get; set; }
  }
}
