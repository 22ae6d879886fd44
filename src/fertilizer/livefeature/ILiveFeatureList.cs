/*
 * Exposes a List of LiveFeature instances, which callers receive as a modifiable List.
 */
using System.Collections.Generic;
using UnityEngine;

namespace fertilizer.livefeature {
  public interface ILiveFeatureList {
		List<LiveFeature> Features { get; }
  }
}
