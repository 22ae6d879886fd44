/*
 * Extends the area attack contract with an integer width and height for the area.
 */
using UnityEngine;
using fertilizer.io;
using strange.extensions.promise.api;

namespace Belvalio {
	public interface IFrostBreath : IAreaAttack {
		int AreaWidth { get; }
		int AreaHeight { get; }
	}
}
