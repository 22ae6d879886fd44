using UnityEngine;
using strange.extensions.mediation.api;
using fertilizer.util;
using fertilizer.io;

namespace fertilizer.unity
{
	/// <summary>
	/// Interface for a wrapper around unity Component classes to
	/// allow mocking the wrapped class.
	/// </summary>
	public interface IComponent : IView
	{
		/// <summary>
		/// Runs transform wrapped into transform wrapper
		/// </summary>
		/// <value>The transform.</value>
		ITransform Transform { get; }

		/// <summary>
		/// Sets the game object active.
		/// </summary>
		/// <param name="active">Flag defining wether to activate or deactivate the instance.</param>
		void SetGameObjectActive (bool active);

		/// <summary>
		/// The name of the wrapped object
		/// </summary>
		/// <value>The name.</value>
		string Name { get; }

		/// <summary>
		/// The engine object this wrapper holds.
		/// </summary>
		GameObject GameObject { get; }

		/// <summary>
		/// Returns a component attached to this instance, null if not exists
		/// </summary>
		/// <typeparam name="C">The 1st type parameter.</typeparam>
		C Component<C> () where C : class;

		/// <summary>
		/// Returns a component from the children
		/// </summary>
		/// <typeparam name="C">The 1st type parameter.</typeparam>
		/// <param name="includeInactive">If set to <c>true</c> include inactive.</param>
		C ComponentInChildren<C> (bool includeInactive);

		/// <summary>
		/// Attachs a new component
		/// </summary>
		/// <typeparam name="C">The 1st type parameter.</typeparam>
		C Add<C> () where C : UnityEngine.Component;

		/// <summary>
		/// Makes the given object a child of this one.
		/// </summary>
		void AddChild (GameObject child);

		/// <summary>
		/// Sets the layer of the gameObject, optionally for the whole hierarchy
		/// </summary>
		/// <param name="layer">Layer.</param>
		/// <param name="recursive">If set to <c>true</c> recursive.</param>
		void SetLayer (int layer, bool recursive = false);

		/// <summary>
		/// Creates a new instance of given component
		/// </summary>
		C Clone<C> (bool retainName = false) where C : IComponent;

		/// <summary>
		/// Destroies this instance along with the actual gameObject
		/// </summary>
		void DestroyObject ();

		/// <summary>
		/// Set parent of this component to tranform
		/// </summary>
		void SetParent (ITransform transform);

		/// <summary>
		/// Set the parent of this component to transform also describing whether
		/// world position should be retained
		/// </summary>
		void SetParent (ITransform parent, bool worldPositionStays);
	}
}
