using strange.extensions.mediation.impl;

namespace Belvalio
{
	/// <summary>
	/// Mediator that gets its view injected by the view's own type.
	/// </summary>
	public class ViewMediator<V> : Mediator
	{
		[Inject]
		public V View { get; set; }
	}
}
