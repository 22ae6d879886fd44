/*
 * Extends the parameterless direct-open dialog with a buy button and two Unity events, OnReset and
 * OnReady, for listeners.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using fertilizer.io;
using strange.extensions.promise.api;

namespace Belvalio {
	public interface IGachaDialog : IDirectOpenDialog {

		IGachaBuyButton BuyButton { get; }
		UnityEvent OnReset { get; }
		UnityEvent OnReady { get; }
	}
}
