/*
 * Declares a resource that can be released by calling Unload.
 */
using UnityEngine;

namespace fertilizer.io {
	public interface IResource {

		void Unload();
	}
}
