/*
 * Extends notifications so a notification can be scheduled after a delay, using a builder chosen
 * by name.
 */
using System;
using UnityEngine;
using fertilizer.notifications;

namespace Belvalio
{
	public interface IAndroidNotifications : INotifications
	{
		void Schedule(Notification data, TimeSpan timeUntilTrigger, string builderName);
	}
}
