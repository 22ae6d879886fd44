namespace fertilizer {
	/// <summary>
	/// A language pack: the text of a key.
	/// </summary>
	public interface ILangBase {

		string Get(string key);
	}
}
