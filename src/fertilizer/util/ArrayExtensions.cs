using System.Collections.Generic;

namespace fertilizer.util {
	public static class ArrayExtensions {

		/// <summary>
		/// A new list holding the array's items.
		/// </summary>
		public static List<T> AsList<T>(this T[] array) {
			return new List<T>(array);
		}
	}
}
