/*
 * Starts live features from an access token, then serves them as promises; also exposes a
 * completion promise, a load-start event and load analytics.
 */
using System.Collections.Generic;
using UnityEngine;
using strange.extensions.injector.api;
using strange.extensions.mediation.api;
using strange.extensions.promise.api;
using UnityEngine.Events;

namespace fertilizer.livefeature {
  public interface ILiveFeatureService {
  IPromise Completed { get;}
    IPromise<I> Get<I, C>() where I : class where C : LiveFeature, I;
	  IPromise<IEnumerable<I>> GetAll<I, C>() where I : class where C : LiveFeature, I;
    UnityEvent<AssetBundleData> LoadStarted { get; }
    void StartLiveFeatures(string accessToken);

    Dictionary<int, int> LoadAnalytics { get; }

	}
}
