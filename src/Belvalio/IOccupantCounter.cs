/*
 * Info-item view holding a settable countdown with enabled and enableable flags. DoCountDown
 * returns a promise of an occupant. ActivateIndicator takes an effect and returns an IEffector,
 * and a tween pulser is exposed.
 */
using fertilizer;
using fertilizer.unity;
using fertilizer.util;
using strange.extensions.mediation.api;
using strange.extensions.promise.api;

namespace Belvalio
{
    public interface IOccupantCounter : IInfoItem, IComponent, IView
    {
        int CountDown { get; set; }

        bool Enabled { get; set; }

        bool Enableable { get; set; }

        IPromise<ITileOccupantView> DoCountDown(ITileOccupantView occupant);

        IEffector ActivateIndicator(IEffect activateEffect);

        void DeactivateIndicator();

        ITweenPulser Pulser { get; }
    }
}
