/*
 * Read-only access to a live feature's LiveFeatureInfo and its ILiveLang translations.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

namespace fertilizer.livefeature {
    public interface ILiveFeature {
        LiveFeatureInfo Info { get; }
        ILiveLang Lang { get; }
    }
}
