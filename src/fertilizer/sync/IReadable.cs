/*
 * Loadable data with a key, a loaded check, and events for load completion or read errors.
 */
using UnityEngine;

namespace fertilizer.sync {
	public delegate void OnDataLoaded(bool initial);

	public interface IReadable {

		event OnDataLoaded OnLoaded;

		bool IsLoaded ();

		void Load ();

		string Key { get; }

		event OnDataReadError OnReadError;
	}
}
