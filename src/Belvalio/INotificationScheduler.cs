/*
 * Exposes TryRegister and a Ready promise that callers can wait on.
 */
using strange.extensions.promise.api;

namespace Belvalio {
    public interface INotificationScheduler {
        void TryRegister();

        IPromise Ready { get; }
    }
}
