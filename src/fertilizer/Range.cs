using System;

namespace fertilizer {
	/// <summary>
	/// A span of numbers, from Min to Max.
	/// </summary>
	[Serializable]
	public struct Range {
		public float Min;
		public float Max;
	}
}
