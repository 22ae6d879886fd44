using System;
using RestSharp.Authenticators;
using RestSharp.Deserializers;
using RestSharp;
using strange.extensions.promise.api;
using UnityEngine;
using RestSharp.Serializers;
using strange.extensions.promise.impl;

namespace fertilizer.network {
  /// <summary>
  /// Encapsulates request and creates client based on RestSharp, but
  /// in the end exposes promises
  /// </summary>
  public interface INetworkRequestService {

    /// <summary>
    /// Creates the client from RestSharp
    /// </summary>
    /// <returns>The client.</returns>
    /// <param name="baseUrl">Base URL.</param>
    IRestClient CreateClient (string baseUrl);

    /// <summary>
    /// Builds a deferred JSON GET; nothing is sent until Execute is called.
    /// </summary>
    IDeferredRequest<T> GetJson<T> (IRestClient client, string resource) where T : class, new();

    /// <summary>
    /// Builds a deferred JSON POST with the data serialized as the body.
    /// </summary>
    IDeferredRequest<T> PostJson<T> (IRestClient client, string resource, object data) where T : class, new();

		IDeferredRequest<I> GetJson<T, I> (IRestClient client, string resource) where T : new () where I : class;

		/// <summary>
		/// Like the POST above, but deserializes into T and exposes it as I.
		/// </summary>
		IDeferredRequest<I> PostJson<T, I> (IRestClient client, string resource, object data) where T : new () where I : class;

		/// <summary>
		/// Deferred GET without the JSON helpers; T deserialized, exposed as I.
		/// </summary>
		IDeferredRequest<I> Get<T, I> (IRestClient client, string resource) where T : new () where I : class;

		/// <summary>
		/// Deferred POST without a body argument.
		/// </summary>
		IDeferredRequest<I> Post<T, I> (IRestClient client, string resource) where T : new () where I : class;

    /// <summary>
    /// Raised for each request together with an int value.
    /// </summary>
    event Action<IRestRequest, int> OnNetworkRequest;
  }
}
