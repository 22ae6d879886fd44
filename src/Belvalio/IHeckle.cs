/*
 * A grid-targeting player skill with a float delay and an effect for increasing countdowns.
 */
using UnityEngine;
using strange.extensions.promise.api;

namespace Belvalio {
  public interface IHeckle : IGridTargetingSkill, IPlayerSkill, IExecutable {
    float HeckleDelay { get; }
    IEffect IncreaseCountdownEffect { get; }
  }
}
