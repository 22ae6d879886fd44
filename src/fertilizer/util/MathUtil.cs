namespace fertilizer.util {
	public static class MathUtil {

		/// <summary>
		/// One hash code from the hash codes of all the values, in order.
		/// </summary>
		public static int CreateHashCode(params object[] values) {
			unchecked {
				var hash = 17;
				foreach (var value in values) {
					hash = hash * 31 + (value != null ? value.GetHashCode() : 0);
				}
				return hash;
			}
		}
	}
}
