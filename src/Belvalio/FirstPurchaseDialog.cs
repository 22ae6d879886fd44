/*
 * Shows the first purchase offer and returns a promise that resolves with the dialog's CloseAction
 * once it closes. The standalone and parameterized entry points all go through the same DirectOpen
 * path.
 */
using fertilizer.debug;
using strange.extensions.promise.api;
using strange.extensions.promise.impl;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Log = fertilizer.debug.Log;

namespace Belvalio
{
	/// <summary>
	/// The first purchase offer. Opened directly, it resolves with how it was closed.
	/// </summary>
	public class FirstPurchaseDialog : Dialog, IFirstPurchaseDialog
	{
		[SerializeField] private ScrollRect scrollRect;
		[SerializeField] private RectTransform scrollContent;
		[SerializeField] private GameObject prototype;

		public ScrollRect ScrollRect { get { return scrollRect; } }
		public RectTransform ScrollContent { get { return scrollContent; } }
		public GameObject Prototype { get { return prototype; } }

		public IPromise<string> DirectOpen()
		{
			// The handler unsubscribes itself before dispatching, so a later close of this dialog
			// does not dispatch the same promise again.
			var closed = new Promise<string>();
			UnityAction onClosed = null;
			onClosed = () =>
			{
				OnClose.RemoveListener(onClosed);
				closed.Dispatch(CloseAction);
			};
			OnClose.AddListener(onClosed);
			Open();
			return closed;
		}

		public IPromise<string> OpenStandalone()
		{
			return DirectOpen();
		}

		/// <summary>
		/// The auto flag and the counter are ignored, so this overload behaves exactly like the
		/// parameterless one.
		/// </summary>
		public IPromise<string> DirectOpen(bool auto, ICounter counter)
		{
			return DirectOpen();
		}
	}
}
