using strange.extensions.promise.api;
using strange.extensions.promise.impl;

namespace fertilizer.ads
{
    /// <summary>
    /// Rewarded video ads: IsReady asks for one when none is at hand; Show plays it.
    /// </summary>
    public interface IVideoAds
    {
        bool IsReady();

        IVideoAdPromise Show();
    }

    /// <summary>
    /// Fulfilled when the ad closed: true when the player aborted it, false when it was watched
    /// to the end; failed when it could not be shown.
    /// </summary>
    public interface IVideoAdPromise : IPromise<bool>
    {
    }

    public class VideoAdPromise : Promise<bool>, IVideoAdPromise
    {
    }
}
