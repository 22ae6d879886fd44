using strange.extensions.promise.api;
using UnityEngine;

namespace fertilizer.localizer {
	/// <summary>
	/// Loads localization tables and resolves keys to text.
	/// </summary>
	public interface ILocalizer {

		/// <summary>
		/// Loads the localization from the specified file.
		/// Key "Language" should set the language to use.
		/// </summary>
		/// <returns>Promise informing when done.</returns>
		/// <param name="path">Path in resources folder (no suffix) to look up.</param>
		IPromise LoadLocalization(string path);

		/// <summary>
		/// Loads the localization from specified url. Uses www to
		/// load the localization. 
		/// </summary>
		/// <returns>Promise informing when done</returns>
		/// <param name="url">Url to get localization.</param>
		IPromise LoadLocalizationFromUrl(string url);

		/// <summary>
		/// Localize the specified key.
		/// </summary>
		/// <param name="key">Key.</param>
		string Localize(string key);

		/// <summary>
		/// Get the active language.
		/// 
		/// Returns unknown if initialization didn't finished
		/// </summary>
		/// <value>The language.</value>
		string Language {get;set;}
	}
}
