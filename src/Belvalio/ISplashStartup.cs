/*
 * Start reports float progress with a message through a callback and resolves with a bool.
 */
using System;
using strange.extensions.promise.api;

namespace Belvalio
{
    public interface ISplashStartup
    {
        IPromise<bool> Start(Action<float, string> updateProgress);
    }
}
