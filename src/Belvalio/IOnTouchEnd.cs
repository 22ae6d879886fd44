/*
 * Touch callback whose Release receives the target and a float distance.
 */
using UnityEngine;

namespace Belvalio
{
    public interface IOnTouchEnd<T> : ITouchCallback<T>
    {
        void Release(T target, float distance);

    }
}
