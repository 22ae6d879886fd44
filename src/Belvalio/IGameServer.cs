/*
 * JSON server access that returns typed promises. GET and POST calls address either an IEndpoint
 * with extra path segments or a raw endpoint string, optionally with a RetryPolicy. T must be a
 * class with a parameterless constructor, as the where clause on every call requires.
 */
using fertilizer.network;
using strange.extensions.promise.api;

namespace Belvalio
{
    public interface IGameServer
    {
        /// <summary>
        /// Available is a plain promise with no result value, separate from the typed request
        /// calls.
        /// </summary>
        IPromise Available { get; }

        IPromise<T> GetJson<T>(IEndpoint endpoint, params object[] path) where T : class, new(); 
        IPromise<T> GetJson<T>(string endpoint) where T : class, new();
        /// <summary>
        /// path must stay the last parameter because it is a params array, so RetryPolicy sits
        /// before it.
        /// </summary>
        IPromise<T> GetJson<T>(IEndpoint endpoint, RetryPolicy retryPolicy, params object[] path) where T : class, new();
        IPromise<T> GetJson<T>(string endpoint, RetryPolicy retryPolicy) where T : class, new();
        IPromise<T> PostJson<T>(IEndpoint endpoint, object payload, params object[] path) where T : class, new();
        IPromise<T> PostJson<T>(string endpoint, object payload) where T : class, new();
        IPromise<T> PostJson<T>(IEndpoint endpoint, object payload, RetryPolicy retryPolicy, params object[] path) where T : class, new();
    }
}
