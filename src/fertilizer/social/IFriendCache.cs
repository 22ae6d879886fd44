using System.Collections.Generic;
using strange.extensions.promise.api;

namespace fertilizer.social {
	/// <summary>
	/// Caches friends; the default lifetime is one hour, 3600 seconds.
	/// </summary>
	public interface IFriendCache	{


		/// <summary>
		/// Caches social friends. Friends are cached until given expiration time
		/// </summary>
		/// <param name="friends">Friends.</param>
		void Cache(List<UserInfo> friends, int durationInSeconds = 3600);

		/// <summary>
		/// Resolves with the cached friends.
		/// </summary>
		IPromise<List<UserInfo>> Get();
	}
}
