/*
 * Fetches from streaming assets by url and returns network promises, with one-type and two-type
 * overloads.
 */
namespace fertilizer.network {
  public interface IStreamingAssetsService {

    INetworkPromise<I> Get<I, T> (string url) where I : class where T : new();

    INetworkPromise<T> Get<T> (string url) where T : class, new();
  }
}
