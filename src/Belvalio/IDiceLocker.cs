/*
 * Receives touch begin, move and end for dice views, and locks, unlocks or toggles a die. Blocked
 * can be set.
 */
using fertilizer.touch;


namespace Belvalio
{
    public interface IDiceLocker : IOnTouchBegin<IDiceView>, IOnTouchEnd<IDiceView>, IOnTouchMove<IDiceView>, ITouchCallback<IDiceView>
    {
        void Lock(IDiceView die);
        void Unlock(IDiceView die);

        void ToggleLock(IDiceView die);
        bool Blocked { get; set; }
    }
}
