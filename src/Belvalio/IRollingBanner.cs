/*
 * View built from banner parts. Roll returns a promise, and one overload also hands back the
 * duration through an out float. RollUp is void and Rolled reports the current state.
 */
using System.Collections.Generic;
using fertilizer.unity;
using strange.extensions.mediation.api;
using strange.extensions.promise.api;

namespace Belvalio
{
    public interface IRollingBanner : IComponent, IView
    {
        List<IBannerPart> Parts { get; }
        IPromise Roll();
        IPromise Roll(out float duration);
        void RollUp();
        bool Rolled { get; }
    }
}
