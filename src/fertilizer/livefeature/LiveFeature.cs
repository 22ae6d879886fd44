using System;
using System.Collections.Generic;
using UnityEngine;

namespace fertilizer.livefeature {
	/// <summary>
	/// A feature delivered as an asset, with its texts.
	/// </summary>
	public abstract class LiveFeature : ScriptableObject, ILiveFeature {

		[SerializeField] private LiveFeatureInfo info = new LiveFeatureInfo();

		public LiveFeatureInfo Info {
			get { return info; }
		}

		public abstract ILiveLang Lang { get; }
	}

	/// <summary>
	/// What a live feature says of itself.
	/// </summary>
	[Serializable]
	public class LiveFeatureInfo {
	}

	/// <summary>
	/// A feature's texts: for each language, its key-to-text table.
	/// </summary>
	[Serializable]
	public class LiveLang : ILiveLang {

		private readonly Dictionary<string, Dictionary<string, string>> translations = new Dictionary<string, Dictionary<string, string>>();

		public Dictionary<string, Dictionary<string, string>> Translations {
			get { return translations; }
		}
	}
}
