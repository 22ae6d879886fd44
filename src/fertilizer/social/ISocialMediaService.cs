/*
 * Contract for a social network account: login state, token, init, login and logout, plus promised
 * profile, friends or user lookups, optionally sized by width and height.
 */
using System.Collections.Generic;
using strange.extensions.promise.api;

namespace fertilizer.social {
	public enum SocialMediaServiceName {
		facebook,
		none
	}

	/// <summary>
	/// Lets a component report which SocialMediaServiceName applies.
	/// </summary>
	public interface ISocialMediaServiceNameProvider {
		SocialMediaServiceName Service { get; }
	}

	public interface ISocialMediaService {

		string Token { get; }
		bool IsLoggedIn();

		IPromise Login();

		IPromise Logout();

		IPromise Init();

		IPromise<UserInfo> GetProfile();
		IPromise<UserInfo> GetProfile(int width, int height);

		IPromise<List<UserInfo>> GetFriends();
		IPromise<List<UserInfo>> GetFriends(int width, int height);
		IPromise<List<UserInfo>> GetUsers(List<string> ids);

		SocialMediaServiceName GetServiceName();
	}
}
