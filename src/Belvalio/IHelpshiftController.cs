/*
 * Declares a help-desk controller with a settable notification count and an event that passes an
 * int count.
 */
using System;

namespace Belvalio {
  public interface IHelpshiftController {
    void UpdateMetaData();
    int NotificationCount { get; set; }
    event Action<int> NotificationCountChanged;
    void RefreshNotificationCount();
    void ShowFAQ();
    void ShowConversation();
  }
}
