// Stand-in for the Fyber ads plug-in (FyberPlugin). There is no ad network here: a request asks
// for nothing and no ad is ever available, unless a test's own call announces one
// (FyberCallback.OnAdAvailable) and then gives the result of watching it (OnAdFinished).
using System;

namespace FyberPlugin
{
    public enum AdFormat
    {
        REWARDED_VIDEO,
        INTERSTITIAL
    }

    /// <summary>An ad that is ready; starting it plays it.</summary>
    public class Ad
    {
        public Ad(AdFormat adFormat)
        {
            AdFormat = adFormat;
        }

        public AdFormat AdFormat { get; private set; }

        public void Start()
        {
            FyberCallback.OnAdStarted(this);
        }
    }

    /// <summary>How watching an ad ended, e.g. "CLOSE_FINISHED" or "CLOSE_ABORTED".</summary>
    public class AdResult
    {
        public AdResult(AdFormat adFormat, string message)
        {
            AdFormat = adFormat;
            Message = message;
        }

        public AdFormat AdFormat { get; private set; }
        public string Message { get; private set; }
    }

    public class RequestError
    {
        public RequestError(string description)
        {
            Description = description;
        }

        public string Description { get; private set; }
    }

    /// <summary>What the plug-in tells the game.</summary>
    public static class FyberCallback
    {
        public static event Action<string> NativeError;
        public static event Action<Ad> AdAvailable;
        public static event Action<AdFormat> AdNotAvailable;
        public static event Action<RequestError> RequestFail;
        public static event Action<Ad> AdStarted;
        public static event Action<AdResult> AdFinished;

        public static void OnAdAvailable(Ad ad)
        {
            if (AdAvailable != null) AdAvailable(ad);
        }

        public static void OnAdStarted(Ad ad)
        {
            if (AdStarted != null) AdStarted(ad);
        }

        public static void OnAdFinished(AdResult result)
        {
            if (AdFinished != null) AdFinished(result);
        }

        public static void OnRequestFail(RequestError error)
        {
            if (RequestFail != null) RequestFail(error);
        }
    }

    public static class FyberLogger
    {
        public static void EnableLogging(bool enabled)
        {
        }
    }

    /// <summary>Asks for a rewarded video; with no network here, nothing answers.</summary>
    public class RewardedVideoRequester
    {
        public static RewardedVideoRequester Create()
        {
            return new RewardedVideoRequester();
        }

        public RewardedVideoRequester NotifyUserOnCompletion(bool notify)
        {
            return this;
        }

        public void Request()
        {
        }
    }
}
