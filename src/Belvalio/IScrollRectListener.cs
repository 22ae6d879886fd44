/*
 * Exposes two Unity events for the start and the end of a drag.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Belvalio
{
    public interface IScrollRectListener
    {
		UnityEvent OnDragStarted { get; }
		UnityEvent OnDragEnded { get; }
    }
}
