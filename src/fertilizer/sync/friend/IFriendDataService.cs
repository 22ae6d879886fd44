using System.Collections.Generic;
using strange.extensions.promise.api;
using fertilizer.social;

namespace fertilizer.sync.friend {
	/// <summary>
	/// Resolves friends paired with their data; a null service falls back to a default.
	/// </summary>
	public interface IFriendDataService {

		/// <summary>
		/// Promise consisting of list of friend pairs containing friend and data
		/// </summary>
		/// <param name="service">Service.</param>
		/// <typeparam name="T">The 1st type parameter.</typeparam>
		IPromise<List<FriendData<T>>> Get<T> (ISocialMediaService service = null) where T : class, new();
	}
}
