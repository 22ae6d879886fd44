/*
 * Provides local notifications on Android by calling static methods of a Java plugin class through
 * AndroidJavaClass. Remote notifications are not handled: registration and unregistration only log
 * warnings, ClearRemote does nothing, and GetDeviceToken throws. Both Schedule overloads end in
 * the date-based one, which turns the trigger time into a millisecond delay from now.
 */
using System;
using fertilizer.debug;
using strange.extensions.injector.api;
using strange.extensions.promise.api;
using Stores;
using UnityEngine;


namespace fertilizer.notifications {
	
	[Implements(typeof(INotifications), InjectionBindingScope.CROSS_CONTEXT)]
	public class AndroidNotifications : INotifications {
		private const string CLASS_NAME = "company.norsavel.unitynotifications.UnityNotificationsManager";
		private const string ACTIVITY_NAME = "com.unity3d.player.UnityPlayerActivity";
		
		/// <summary>
		/// Starts at zero and goes up by one for each scheduled notification, so a new instance
		/// starts again from zero.
		/// </summary>
		private int nextId;
		
		public IPromise<byte[]> GetDeviceToken() {
			throw new NotImplementedException();
		}

		public void Register(bool registerForRemoteAlso) {
			if (registerForRemoteAlso) {
				Log.Warning("Notifications: Remote notifications not supported.");
			}
		}

		public void UnregisterRemote() {
			Log.Warning("Notifications: Remote notifications not supported.");
		}

		public void ClearLocal() {
			// The using block disposes the Java class reference once the call returns.
			using (var pluginClass = new AndroidJavaClass(CLASS_NAME)) {
				if (pluginClass != null) {
					pluginClass.CallStatic("CancelAll");
				}
			}
		}

		public void ClearRemote() {
		}

		public void Schedule(Notification data, TimeSpan timeUntilTrigger) {
			// Turns the relative span into a local time, which the other overload turns back into
			// a delay.
			Schedule(data, DateTime.Now.Add(timeUntilTrigger));
		}

		public void Schedule(Notification data, DateTime triggerAtDate) {
			using (var pluginClass = new AndroidJavaClass(CLASS_NAME)) {
				if (pluginClass != null) {
					// The cast truncates toward zero, and a past date gives a negative delay: a
					// date 2 seconds ago yields -2000.
					long delay = (long) (triggerAtDate.Subtract(DateTime.Now).TotalMilliseconds);
					pluginClass.CallStatic("SetNotification", 
						nextId++,
						delay, 
						data.action, 
						data.body,
						data.body,
						0,
						0,
						0,
						string.Empty,
						"notify_icon_small",
						0,
						1,
						ACTIVITY_NAME
					);
				}
			}
		}
	}
} //ns fertilizer.notifications
