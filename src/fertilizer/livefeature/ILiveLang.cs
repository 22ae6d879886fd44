/*
 * Translations are a nested dictionary: an outer string key maps to an inner string-to-string
 * table.
 */
using System.Collections.Generic;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace fertilizer.livefeature {
    public interface ILiveLang {
        Dictionary<string, Dictionary<string, string>> Translations { get; }
    }
}
