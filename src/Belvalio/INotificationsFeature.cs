/*
 * Notification settings: a required level, an energy-full definition and automatic definitions.
 */
using System.Collections.Generic;

namespace Belvalio
{
    public interface INotificationsFeature
    {
        int RequiredLevel { get; }

        INotificationDef EnergyFull { get; }

        IList<IAutoNotificationDef> Automatic { get; }
    }
}
