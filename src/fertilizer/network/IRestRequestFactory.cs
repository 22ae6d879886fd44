using System;
using RestSharp.Authenticators;
using RestSharp.Deserializers;
using RestSharp;
using strange.extensions.promise.api;
using UnityEngine;
using RestSharp.Serializers;
using strange.extensions.promise.impl;
using strange.extensions.injector.api;
using fertilizer.io;

namespace fertilizer.network {
  /// <summary>
  /// Builds RestSharp request objects for the given url part.
  /// </summary>
  public interface IRestRequestFactory {
    
    /// <summary>
    /// Makes a GET request object to the specified path
    /// </summary>
    /// <param name="urlPart">Url part.</param>
    IRestRequest Get (string urlPart);

    /// <summary>
    /// Makes a POST request object to the specified path
    /// </summary>
    /// <param name="urlPart">Url part.</param>
    /// <param name="obj">Object.</param>
    IRestRequest Post (string urlPart, object obj);

    /// <summary>
    /// Makes a POST request object with a file to the specified path
    /// </summary>
    IRestRequest PostFile(string urlPart, string path);
  }
}
