using System.Collections.Generic;

namespace fertilizer.util {
	public static class CollectionExtensions {

		/// <summary>
		/// A new list holding the array's items.
		/// </summary>
		public static List<T> AsList<T>(this T[] array) {
			return new List<T>(array);
		}

		/// <summary>
		/// A random item of the list, or the default when it is empty.
		/// </summary>
		public static T RandomOrDefault<T>(this IList<T> list) {
			return list.Count == 0 ? default(T) : list[UnityEngine.Random.Range(0, list.Count)];
		}
	}
}
