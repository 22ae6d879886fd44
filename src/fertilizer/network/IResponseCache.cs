/*
 * Caches values and ETags per resource string; the ImplementedBy attribute makes the injector
 * supply InMemoryResponseCache, scoped to a single context.
 */
using strange.extensions.injector.api;
using UnityEngine;

namespace fertilizer.network
{
	public enum CachePolicy
	{
		Never,
		Always
	}

	[ImplementedBy (typeof(InMemoryResponseCache), InjectionBindingScope.SINGLE_CONTEXT)]
	public interface IResponseCache
	{
    bool Contains (string resource);

    I Get<I> (string resource);

    bool Cache (string resource, string etag, object value, CachePolicy cachePolicy);

    string GetETag (string resource);
  }
}
