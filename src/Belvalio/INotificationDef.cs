/*
 * Notification definition: an enabled flag, body text and an action string.
 */
using System;

namespace Belvalio
{
    public interface INotificationDef
    {
        bool Enabled { get; }

        string Body { get; }

        string Action { get; }
    }
}
