/*
 * Executor provider fixed to hand out ISingleEffectPlayer instances for IEffect keys, with an
 * added StopAll call.
 */
using fertilizer;
using fertilizer.unity;
using strange.extensions.context.api;
using strange.extensions.mediation.api;
using strange.extensions.promise.api;
using UnityEngine;

namespace Belvalio
{
    public interface IEffectExecutorProvider : IExecutorProvider<ISingleEffectPlayer, IEffect>
    {
        void StopAll();
    }
}
