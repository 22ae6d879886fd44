using UnityEngine;

namespace Belvalio
{
	/// <summary>
	/// The interface's camera, on the camera's object.
	/// </summary>
	public class HudCamera : MonoBehaviour, IHudCamera
	{
		public Camera Camera { get { return GetComponent<Camera>(); } }
	}
}
