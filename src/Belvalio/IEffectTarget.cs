/*
 * Describes an effect view that can be targeted: it exposes a position and a list of game objects,
 * and it can be aimed using two cameras and a plane.
 */
using UnityEngine;
using System.Collections.Generic;
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;
using strange.extensions.injector.api;
using strange.extensions.promise.api;
using fertilizer.unity;
using fertilizer.io;

namespace Belvalio {
	public interface IEffectTarget : IEffectView  {
		Vector3 TargetPosition { get; }
		/// <summary>
		/// Callers that omit switchCamerasOnStart pass false.
		/// </summary>
		void TargetWithCameras(ICamera fromCamera, ICamera toCamera, IHasPlane plane, bool switchCamerasOnStart = false);
		List<GameObject> TargetGameObjects { get; }
	}
}
