/*
 * A view component that exposes the GameObject the effect acts on, plus a Play call whose returned
 * promise the caller can wait on.
 */
using UnityEngine;
using strange.extensions.promise.api;
using fertilizer.unity;
using strange.extensions.mediation.api;

namespace Belvalio {
  public interface IHasEffect : IComponent, IView {
    IPromise Play();
    GameObject Effectee { get; }
  }
}
