using System;
using fertilizer.unity;

namespace Belvalio
{
    /// <summary>
    /// Definition of a timed live event plus the text and styling of its dialog.
    /// </summary>
    public interface ILiveEvent : IExecutable
    {
        string Id { get; }

        /// <summary>
        /// When true, the event can only be activated at app start.
        /// </summary>
        bool ActivateOnStartOnly { get; }
        string Title { get; }
        string Description { get; }

        ITextColor TitleColor { get; }

        ITextColor DescriptionColor { get; }

        string ButtonText { get; }

        DialogColor DialogColor { get; }

        WelcomeDialogMode DialogMode { get; }

        /// <summary>
        /// Status depends on the time passed in, so callers pick the clock.
        /// </summary>
        EventStatus GetStatus(DateTime time);

        /// <summary>
        /// Returns a progression period value based on progress.
        /// Period value is always higher or equal to 0.
        /// </summary>
        int GetCurrentPeriod(DateTime currentTime);

        DeepLink Link { get; }

        IEventTiming Timing {get;}

        /// <summary>
        /// MinimumProgress, MaximumProgress and MinimumLogins together gate who gets the event.
        /// </summary>
        int MaximumProgress { get; }

        int MinimumProgress { get; }

        int MinimumLogins { get; }

        NotificationDef Notification { get; }
    }
}
