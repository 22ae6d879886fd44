using System.Collections;

namespace fertilizer.util {
	/// <summary>
	/// Null and emptiness checks that also treat a destroyed engine object as null.
	/// </summary>
	public static class Is {

		public static bool Null(object obj) {
			var unityObject = obj as UnityEngine.Object;
			return ReferenceEquals(unityObject, null) ? obj == null : unityObject == null;
		}

		public static bool NotNull(object obj) {
			return !Null(obj);
		}

		public static bool NotEmpty(ICollection collection) {
			return collection != null && collection.Count > 0;
		}
	}
}
