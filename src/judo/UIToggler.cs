using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

namespace judo
{
	/// <summary>
	/// Calls its listeners when its object is pressed for at least their seconds, while cheats are
	/// on, or always when AlwaysOn is set; such a press is no click.
	/// </summary>
	public class UIToggler : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
	{
		/// <summary>
		/// Whether the cheats answer long presses.
		/// </summary>
		public static bool CheatsOn;

		private readonly List<KeyValuePair<Action, float>> listeners = new List<KeyValuePair<Action, float>>();
		private float pressedAt = -1;

		public bool AlwaysOn { get; set; }

		public void AddLongPressListener(Action listener, float seconds)
		{
			listeners.Add(new KeyValuePair<Action, float>(listener, seconds));
		}

		public void OnPointerDown(PointerEventData eventData)
		{
			pressedAt = Time.unscaledTime;
		}

		public void OnPointerUp(PointerEventData eventData)
		{
			var held = pressedAt < 0 ? 0 : Time.unscaledTime - pressedAt;
			pressedAt = -1;
			if (!AlwaysOn && !CheatsOn)
			{
				return;
			}
			foreach (var listener in listeners.ToArray())
			{
				if (held >= listener.Value)
				{
					eventData.eligibleForClick = false;
					listener.Key();
				}
			}
		}
	}
}
