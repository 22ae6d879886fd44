/*
 * Touch callback whose Press takes the touched target of type T.
 */
using UnityEngine;

namespace Belvalio
{
    public interface IOnTouchBegin<T> : ITouchCallback<T>
    {
        void Press(T target);

    }
}
