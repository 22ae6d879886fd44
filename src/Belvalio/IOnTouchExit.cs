/*
 * Touch callback whose Exit receives the target of type T.
 */
using UnityEngine;

namespace Belvalio
{
    public interface IOnTouchExit<T> : ITouchCallback<T>
    {
        void Exit(T target);
    }
}
