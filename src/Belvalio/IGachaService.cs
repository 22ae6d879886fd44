/*
 * Gacha service with a price, a free roll count, a Ready promise and a CanGacha flag; TryToBuy
 * resolves with GachaRollInfo.
 */
using LitJson;
using strange.extensions.promise.api;

namespace Belvalio
{
	public interface IGachaService
    {
        int PriceToRoll { get; }
        int FreeRolls { get; }
        IPromise<GachaRollInfo> TryToBuy(); 

        IPromise Ready { get; }

        bool CanGacha { get; }
	}	
}
