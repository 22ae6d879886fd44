/*
 * Routes touches to begin, move and end handlers, detects long presses against expected objects,
 * and checks through a camera whether components or GameObjects are being touched; blocking is set
 * per GameObject.
 */
using fertilizer.unity;
using UnityEngine;

namespace fertilizer.touch {
	public delegate void OnTouch (TouchInput input);

	public delegate void OnLongPress ();

	public interface IToucher {
    bool Block { get; }
    /// <summary>
    /// Blocking is keyed by a blocker GameObject, so SetBlock and UnBlock take the same object.
    /// </summary>
    void SetBlock (GameObject blocker);
    void UnBlock (GameObject blocker);
    void LongPress(ICamera camera, float threshold, OnLongPress callback, params GameObject[] expectedObjects);
    void Touch (IOnTouchBegin begin, IOnTouchMove move, IOnTouchEnd end, LongPress longPress);
    void Touch(IOnTouchBegin begin, IOnTouchMove move, IOnTouchEnd end);
		bool IsTouching(ICamera camera, IComponent component);
		bool IsTouching(ICamera camera, params GameObject[] gameObjects);
		bool IsTouching(Camera camera, params GameObject[] gameObjects);
	}
}
