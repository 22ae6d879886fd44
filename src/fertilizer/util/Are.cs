using System;
using System.Collections;
using System.Collections.Generic;

namespace fertilizer.util {
	/// <summary>
	/// Equality of two values, and of two sequences item by item.
	/// </summary>
	public static class Are {

		public static bool Equal(string a, string b, bool ignoreCase = false) {
			return string.Equals(a, b, ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal);
		}

		/// <summary>
		/// Both null, or the same items in the same order.
		/// </summary>
		public static bool ContentEqual<T>(IEnumerable<T> a, IEnumerable<T> b) {
			if (a == null || b == null) {
				return a == null && b == null;
			}
			var comparer = EqualityComparer<T>.Default;
			using (var first = a.GetEnumerator())
			using (var second = b.GetEnumerator()) {
				while (true) {
					var hasFirst = first.MoveNext();
					if (hasFirst != second.MoveNext()) {
						return false;
					}
					if (!hasFirst) {
						return true;
					}
					if (!comparer.Equals(first.Current, second.Current)) {
						return false;
					}
				}
			}
		}
	}
}
