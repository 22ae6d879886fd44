using fertilizer.promise;
using strange.extensions.promise.api;

namespace Belvalio
{
    /// <summary>
    /// Scheduler that registers nothing, for builds where notifications are not scheduled.
    /// </summary>
    public class DummyNotificationScheduler : INotificationScheduler
    {
        public void TryRegister()
        {
        } 

        /// <summary>
        /// Resolved at once, as there is nothing to register.
        /// </summary>
        public IPromise Ready
        {
            get { return PromiseUtil.Success(); }
        }
    }
}
