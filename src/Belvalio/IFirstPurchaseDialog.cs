/*
 * Combines the shop and direct-open dialog contracts and adds a DirectOpen overload that takes a
 * flag and a counter, still returning a string promise.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using fertilizer.io;
using strange.extensions.promise.api;

namespace Belvalio {
	public interface IFirstPurchaseDialog : IShopDialogView, IDirectOpenDialog
	{
		IPromise<string> DirectOpen(bool auto, ICounter counter);
	}
}
