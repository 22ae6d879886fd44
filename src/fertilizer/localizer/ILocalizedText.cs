using UnityEngine;

namespace fertilizer.localizer {
	/// <summary>
	/// A text element bound to a localization key.
	/// </summary>
	public interface ILocalizedText {

		/// <summary>
		/// Localization key for the text
		/// </summary>
		/// <value>The key.</value>
		string Key {get;set;}

		/// <summary>
		/// Does the duty of localising the text and outputting it.
		/// </summary>
		void Localize();

		/// <summary>
		/// Registers and localize the text
		/// </summary>
		void Register();
	}
}
