/*
 * Token, initialization state and promise-based init, plus fetching a deferred deep link.
 */
using strange.extensions.promise.api;

namespace fertilizer.social.facebook
{
	public interface IFacebook
	{
		string Token { get; }

		bool IsInitialized { get; }

		IPromise Init ();
		IPromise<string> GetDeferredDeepLink ();

	}
}
