/*
 * Meter view whose SetAmount takes a value and its maximum, while Increase and Hide return
 * promises. Amount reads the current value.
 */
using fertilizer.unity;

using strange.extensions.mediation.api;
using strange.extensions.promise.api;

namespace Belvalio
{
    public interface IShardMeter : IComponent, IView
    {

        void SetAmount (int amount, int max);

        IPromise Increase (int increaseAmount);

        IPromise Hide(IEffect hideEffect);

        int Amount { get; }
    }
}
