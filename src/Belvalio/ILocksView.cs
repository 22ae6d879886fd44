/*
 * Highlightable view with a settable lock count. ModifyLocks applies an integer difference and
 * optionally displays it.
 */
using fertilizer.unity;
using strange.extensions.mediation.api;

namespace Belvalio
{
    public interface ILocksView : IHighlightable, IComponent, IView
    {
        int Locks { get; set; }

        void ModifyLocks(int diff, bool display);

        void NotEnoughLocks();
    }
}
