using System.Collections.Generic;
using UnityEngine;

namespace fertilizer {
	/// <summary>
	/// The frame rate: the high limit while anything asks for it, the low one otherwise.
	/// </summary>
	public static class TargetFramerate {

		private static readonly HashSet<object> requesters = new HashSet<object>();

		public static int Low = 30;
		public static int High = 60;

		/// <summary>
		/// With flag false the requester withdraws its request for the high limit.
		/// </summary>
		public static void RequestHighLimit(object requester, bool flag) {
			if (flag) {
				requesters.Add(requester);
			} else {
				requesters.Remove(requester);
			}
			Application.targetFrameRate = requesters.Count > 0 ? High : Low;
		}
	}
}
