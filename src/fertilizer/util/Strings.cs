namespace fertilizer.util {
	public static class Strings {

		/// <summary>
		/// The text with its first letter in upper case.
		/// </summary>
		public static string UppercaseFirst(string text) {
			return string.IsNullOrEmpty(text) ? text : char.ToUpper(text[0]) + text.Substring(1);
		}
	}
}
