/*
 * A Unity view component whose integer price can be read and set.
 */
using fertilizer.unity;
using strange.extensions.mediation.api;

namespace Belvalio
{
	public interface ICost : IComponent, IView
	{
		int Price { get; set; }
	}
}
