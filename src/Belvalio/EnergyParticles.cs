using System;
using fertilizer.sync;
using strange.extensions.injector.api;
using strange.extensions.promise.api;
using UnityEngine;

namespace Belvalio
{
	/// <summary>
	/// The player's energy on the meta screen; won energy flies in as particles.
	/// </summary>
	public class EnergyParticles : SingleResource, IEnergyParticles
	{
		public IPromise AddMax(int delta, bool updateAmount, Vector3 sourceWorldPos)
		{
			return AddMax(delta, updateAmount, sourceWorldPos, 0);
		}

		public IPromise AddMax(int delta, bool updateAmount, Vector3 sourceWorldPos, float delay)
		{
			throw new NotImplementedException();
		}
	}

	/// <summary>
	/// Offers the energy to every context and shows the player's energy, again on each change.
	/// </summary>
	public class EnergyParticlesMediator : ViewMediator<EnergyParticles>
	{
		[Inject] public IInjectionBinder InjectionBinder { get; set; }
		[Inject] public ISyncable<Player> Player { get; set; }
		[Inject] public EnergyChangedSignal EnergyChanged { get; set; }

		public override void OnRegister()
		{
			InjectionBinder.Bind<IEnergyParticles>().ToValue(View).CrossContext();
			View.Amount = Player.Data.Energy;
			EnergyChanged.AddListener(show);
		}

		public override void OnRemove()
		{
			InjectionBinder.Unbind<IEnergyParticles>();
			EnergyChanged.RemoveListener(show);
		}

		private void show(int energy)
		{
			View.Amount = energy;
		}
	}
}
