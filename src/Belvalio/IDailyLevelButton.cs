/*
 * A Unity view component for the daily level that exposes its Button.
 */
using UnityEngine;
using UnityEngine.UI;
using strange.extensions.mediation.api;
using fertilizer.unity;
using strange.extensions.promise.api;
using fertilizer;

namespace Belvalio
{
	public interface IDailyLevelButton : IComponent, IView
	{
		Button Button { get; }
	}
}
