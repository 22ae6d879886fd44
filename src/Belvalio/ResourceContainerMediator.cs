using fertilizer.sync;
using strange.extensions.injector.api;

namespace Belvalio
{
	/// <summary>
	/// Offers the resource bar to every context and shows the player's resources on it, again
	/// whenever they change.
	/// </summary>
	public class ResourceContainerMediator : ViewMediator<ResourceContainer>
	{
		[Inject] public IInjectionBinder InjectionBinder { get; set; }
		[Inject] public ISyncable<Player> Player { get; set; }
		[Inject] public ResourcesChangedSignal ResourcesChanged { get; set; }

		public override void OnRegister()
		{
			InjectionBinder.Bind<IResourceContainer>().ToValue(View).CrossContext();
			show();
			ResourcesChanged.AddListener(show);
		}

		public override void OnRemove()
		{
			InjectionBinder.Unbind<IResourceContainer>();
			ResourcesChanged.RemoveListener(show);
		}

		private void show()
		{
			View.Resources = Player.Data.Resources;
		}
	}
}
