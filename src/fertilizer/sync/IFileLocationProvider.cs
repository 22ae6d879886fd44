/*
 * Supplies two read-only path strings, UserPath and ApplicationPath.
 */
using UnityEngine;

namespace fertilizer.sync {
	public interface IFileLocationProvider {

		string UserPath {
			get;
		}

		string ApplicationPath {
			get;
		}
	}
}
