using fertilizer.sync;
using strange.extensions.injector.api;

namespace Belvalio
{
	/// <summary>
	/// Offers the resource bar to every context and shows the player's resources on it.
	/// </summary>
	public class ResourceContainerMediator : ViewMediator<ResourceContainer>
	{
		[Inject] public IInjectionBinder InjectionBinder { get; set; }
		[Inject] public ISyncable<Player> Player { get; set; }

		public override void OnRegister()
		{
			InjectionBinder.Bind<IResourceContainer>().ToValue(View).CrossContext();
			View.Resources = Player.Data.Resources;
		}

		public override void OnRemove()
		{
			InjectionBinder.Unbind<IResourceContainer>();
		}
	}
}
