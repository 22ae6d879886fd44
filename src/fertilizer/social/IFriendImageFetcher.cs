/*
 * Resolves a friend's image as a Sprite through a promise.
 */
using fertilizer.io;
using strange.extensions.promise.api;

namespace fertilizer.social {
  public interface IFriendImageFetcher {

	IPromise<UnityEngine.Sprite> Get(UserInfo friend);
  }
}
