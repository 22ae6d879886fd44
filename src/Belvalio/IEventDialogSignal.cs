/*
 * Single Dispatch call that takes dialog options together with an ILiveEventExecutor.
 */
using strange.extensions.signal.impl;
using UnityEngine;
using strange.extensions.injector.api;

namespace Belvalio
{
    public interface IEventDialogSignal
    {
        void Dispatch(DialogOptions options, ILiveEventExecutor liveEvent);
    }
}
