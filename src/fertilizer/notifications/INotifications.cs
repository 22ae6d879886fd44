/*
 * Gets the device token, registers (optionally for remote too), clears notifications, and
 * schedules them after a TimeSpan or at a DateTime.
 */
using System;
using strange.extensions.promise.api;

namespace fertilizer.notifications {
  public interface INotifications {

    IPromise<byte[]> GetDeviceToken();
    void Register(bool registerForRemoteAlso);
    void UnregisterRemote();
    void ClearLocal();
    void ClearRemote();
    void Schedule(Notification data, TimeSpan timeUntilTrigger);
    void Schedule(Notification data, DateTime triggerAtDate);
  }
}
