/*
 * View with a settable score amount and a visibility toggle.
 */
using strange.extensions.mediation.api;
using fertilizer.unity;

namespace Belvalio
{
    public interface IScorePart : IComponent, IView
    {
        int ScoreAmount { get; set; }
        void SetVisible(bool visible);
        
    }
}
