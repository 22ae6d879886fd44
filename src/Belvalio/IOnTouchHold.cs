/*
 * Touch callback whose Hold receives the target and a float hold time.
 */
using UnityEngine;

namespace Belvalio
{
    public interface IOnTouchHold<T> : ITouchCallback<T>
    {
        void Hold(T target, float holdTime);

    }
}
