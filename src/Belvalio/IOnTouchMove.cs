/*
 * Touch callback whose Move receives the target of type T.
 */
using UnityEngine;

namespace Belvalio
{
    public interface IOnTouchMove<T> : ITouchCallback<T>
    {
        void Move(T target);

    }
}
