using System.Collections.Generic;
using fertilizer.social;
using strange.extensions.promise.api;

namespace fertilizer.sync.friend {
	/// <summary>
	/// Provides data request functionality for remote friend data.
	/// </summary>
	public interface IFriendDataProvider {

		/// <summary>
		/// Promise consisting of list of friend pairs containing friend and data.
		/// </summary>
		/// <param name="service">Service.</param>
		/// <typeparam name="T">The 1st type parameter.</typeparam>
		IPromise<List<FriendDataResponse<T>>> Get<T>(List<UserInfo> friends, ISocialMediaService service) where T : class, new();
	}
}
