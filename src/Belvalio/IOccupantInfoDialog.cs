/*
 * Dialog opened with an occupant; BeforeOpen is a settable promise factory.
 */
using System;
using strange.extensions.promise.api;

namespace Belvalio
{
    public interface IOccupantInfoDialog : IDirectOpenDialog<ITileOccupantView>
    {
        ITileOccupantView Occupant { get; }

        Func<IPromise> BeforeOpen { get; set; }
    }
}
