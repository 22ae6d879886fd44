/*
 * Queries remote live feature info, either all of it or filtered by a LiveFeature subtype, plus
 * the current experiment and a settable bundles-loaded flag.
 */
using System.Collections.Generic;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace fertilizer.livefeature {
  public interface ILiveFeatureConfiguration {
	  IEnumerable<RemoteLiveFeatureInfo> All();
	  RemoteLiveFeatureInfo GetType<T>() where T : LiveFeature;
	  IEnumerable<RemoteLiveFeatureInfo> GetTypes<T>() where T : LiveFeature;
    IExperiment GetExperiment ();
    bool BundlesLoaded { get; set; }
  }
}
