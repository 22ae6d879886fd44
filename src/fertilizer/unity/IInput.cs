/*
 * Mirrors Unity input queries behind an interface: touches, mouse, keys, acceleration and a back
 * button.
 */
using System.Collections.Generic;
using UnityEngine;

namespace fertilizer.unity
{
	/// <summary>
	/// Wrapper for UnityEngine.Input class
	/// </summary>
	public interface IInput
	{
		bool multiTouchEnabled { get; set; }
		bool touchSupported { get; }

		int touchCount { get; }
		Touch[] touches { get; }
		Touch GetTouch (int index);

		Vector3 mousePosition { get; }
		bool GetMouseButton (int button);

		bool GetKey (KeyCode key);

		Vector3 acceleration { get; }

		bool BackButton { get; }
		bool BackButtonUp { get; }

		/// <summary>
		/// The list is passed by ref, so the implementation may replace the caller's list instance
		/// as well as fill it.
		/// </summary>
		void GetAccelerationEvents (ref List<AccelerationEvent> list);
	}
}
