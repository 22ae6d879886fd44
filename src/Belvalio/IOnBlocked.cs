/*
 * Touch callback for T that receives a blocked-state flag.
 */
using UnityEngine;
using fertilizer.io;

namespace Belvalio
{
    public interface IOnBlocked<T> : ITouchCallback<T>
    {
        void SetBlocked(bool blocked);
    }
}
