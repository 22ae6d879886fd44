/*
 * Asynchronous HTTP calls that return an INetworkPromise: GET, POST of an object and POST of a
 * file, each with an optional IRetryPolicy, plus a connectivity check and a Connected event.
 */
using System;
using fertilizer.io;
using UnityEngine;
using strange.extensions.promise.api;
using RestSharp.Authenticators;
using RestSharp;

namespace fertilizer.network {
  /// <summary>
  /// Provides asynchronous (promises) networking <see cref="INetworkPromise{T}"/>
  /// </summary>
  public interface INetworkService {
    
    /// <summary>
    /// Two-type overloads separate I, the type the promise carries, from T, which must have a
    /// parameterless constructor.
    /// </summary>
    INetworkPromise<I> Get<I, T> (string url, IRetryPolicy retryPolicy = null)
      where I : class where T : new();

    INetworkPromise<T> Get<T>(string url, IRetryPolicy retryPolicy = null) where T : class, new();

    /// <summary>
    /// Here retryPolicy has no default, so a CachePolicy can only be given alongside an explicit
    /// retry policy argument.
    /// </summary>
    INetworkPromise<I> Get<I, T> (string url, IRetryPolicy retryPolicy, CachePolicy cachePolicy) 
      where I : class where T : new();

    INetworkPromise<T> Get<T>(string url, IRetryPolicy retryPolicy, CachePolicy cachePolicy) where T : class, new();
    
    INetworkPromise<I> Post<I, T>(string url, object data, IRetryPolicy retryPolicy = null)
      where I : class where T : new();

    INetworkPromise<T> Post<T>(string url, object data, IRetryPolicy retryPolicy = null) where T : class, new();

    /// <summary>
    /// PostFile passes a path string where Post passes an object body.
    /// </summary>
    INetworkPromise<I> PostFile<I, T>(string url, string path, IRetryPolicy retryPolicy = null) where I : class where T : new();

    INetworkPromise<T> PostFile<T>(string url, string path, IRetryPolicy retryPolicy = null) where T : class, new();
    
    bool IsConnected();

    event Action Connected;
  }
}
