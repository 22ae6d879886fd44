using UnityEngine;
using strange.extensions.promise.api;
using fertilizer.util;

namespace fertilizer.io {
	/// <summary>
	/// Represents a handle to unity resource
	/// Resource is not accessible directly, instead
	/// it has to be requested from IResourceManager
	/// </summary>
	public interface IResourceHandle {
		/// <summary>
		/// Releases the handled resource.
		/// </summary>
		void Unload ();

		/// <summary>
		/// Name of the handled asset
		/// </summary>
		/// <value>The name.</value>
		string Name { get; }

		/// <summary>
		/// Returns if resource was loaded
		/// </summary>
		/// <value><c>true</c> if empty; otherwise, <c>false</c>.</value>
		bool Empty { get; }

		/// <summary>
		/// Returns if resource is loaded
		/// </summary>
		/// <value><c>true</c> if loaded; otherwise, <c>false</c>.</value>
		bool Loaded { get; }

		/// <summary>
		/// Relative path of the asset
		/// </summary>
		/// <value>The path.</value>
		string Path { get; set; }

		/// <summary>
		/// Name of the asset bundle which contains this resource
		/// </summary>
		string AssetBundle { get; }

		/// <summary>
		/// Gets the resource type.
		/// </summary>
		/// <value>The resource type.</value>
		System.Type ResourceType { get; }
	}

	/// <summary>
	/// Generic handle for given object
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public interface IResourceHandle<T> : IResourceHandle 
		where T : UnityEngine.Object  {

		/// <summary>
		/// Gets the resource.
		/// </summary>
		/// <value>The resource.</value>
		T Resource { get; }

		/// <summary>
		/// Sets the resource container.
		/// </summary>
		/// <param name="resource">Resource.</param>
		void SetResourceContainer(Resource<T> resource);

		/// <summary>
		/// Gets the resource container.
		/// </summary>
		/// <returns>The resource container.</returns>
		Resource<T> GetResourceContainer ();

	}
}
