/*
 * Declares four versions of a direct-open dialog contract, taking zero to three typed arguments.
 * Each version pairs DirectOpen with OpenStandalone, and both return a string promise. All
 * versions share the IDirectOpenDialogBase and IDialog bases, so they can be held through those
 * bases.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using fertilizer.io;
using strange.extensions.promise.api;

namespace Belvalio {
	public interface IDirectOpenDialog : IDirectOpenDialogBase, IDialog {
		IPromise<string> DirectOpen ();
		IPromise<string> OpenStandalone();
	}
		
	public interface IDirectOpenDialog<S> : IDirectOpenDialogBase, IDialog {
		IPromise<string> DirectOpen (S s);
		IPromise<string> OpenStandalone(S s);
	}
		
	public interface IDirectOpenDialog<S,T> : IDirectOpenDialogBase, IDialog {
		IPromise<string> DirectOpen (S s, T t);
		IPromise<string> OpenStandalone(S s, T t);
	}
		
	public interface IDirectOpenDialog<S,T,V> : IDirectOpenDialogBase, IDialog {
		IPromise<string> DirectOpen (S s, T t, V v);
		IPromise<string> OpenStandalone(S s, T t, V v);
	}
}
