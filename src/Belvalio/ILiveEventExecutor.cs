/*
 * Runs a live event for an integer period. Start, Complete and OpenDialog return promises, and
 * OnComplete notifies subscribers. Flags report whether the event is started, completed or read,
 * and whether it is a message or an event.
 */
using fertilizer;
using strange.extensions.promise.api;
using System;

namespace Belvalio
{
    public interface ILiveEventExecutor : IExecutor
    {
        int Period { get; }

        IPromise Start(int period);

        IPromise Complete();

        ILiveEvent Event { get; }

        bool IsMessage { get; }

        bool Started { get; }

        bool Completed { get; }

        bool HasBeenRead { get; }

        bool IsEvent { get; }

        IPromise<string> OpenDialog();

        event Action OnComplete;
    }
}
