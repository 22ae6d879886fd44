/*
 * Wraps the Fyber plug-in's rewarded video behind IVideoAds. IsReady sends one request and reports
 * ready once the AdAvailable callback has stored a video; Show starts that video and returns a
 * promise. Plug-in callbacks subscribed in PostConstruct drive three shared fields: ad holds the
 * available video, requested blocks duplicate requests, and promise is the pending result of a
 * Show. A finished rewarded video dispatches or fails the promise, and any error callback fails it
 * and clears all three fields, so the next IsReady call requests again.
 */
using System;
using FyberPlugin;
using fertilizer.debug;
using fertilizer.context;
using Object = UnityEngine.Object;

namespace fertilizer.ads
{
    public class FyberAds : IVideoAds
    {
        [Construct]
        public FyberAds()
        {
            FyberLogger.EnableLogging(false);
        }

        [PostConstruct]
        public void PostConstruct()
        {
            // Until these handlers are attached, no callback reaches this object, so ad stays null
            // and IsReady never returns true.
            FyberCallback.NativeError   += onNativeExceptionReceivedFromSDK;
            FyberCallback.AdAvailable   += onAdAvailable;
            FyberCallback.AdNotAvailable+= onAdNotAvailable;
            FyberCallback.RequestFail   += onRequestFail;
            FyberCallback.AdStarted     += onAdStarted;
            FyberCallback.AdFinished    += onAdFinished;
        }

        public IVideoAdPromise Show()
        {
            // A Show made while a video is still pending returns the same promise instead of
            // starting a second ad.
            if (promise != null)
            {
                return promise;
            }

            // Without a stored ad the caller gets a promise that has already failed, and no
            // request is sent from here.
            if (ad == null)
            {
                VideoAdPromise adPromise = new VideoAdPromise();
                adPromise.ReportFail(new AdShowException("No video available"));
                return adPromise;
            }

            promise = new VideoAdPromise();
            ad.Start();
            return promise;
        }

        public bool IsReady()
        {
            if (ad != null)
            {
                return true;
            }

            // The flag keeps repeated polling from sending a new request on every call until a
            // callback resets it.
            if (!requested)
            {
                RewardedVideoRequester.Create()
                        .NotifyUserOnCompletion(false)
                        .Request();
                requested = true;
            }

            return false;
        }

        private IVideoAdPromise promise;
        private bool requested;
        private Ad ad;

        private void onNativeExceptionReceivedFromSDK(string message)
        {
            reportAdFailure(message);
        }

        private void onAdAvailable(Ad ad)
        {
            if (ad.AdFormat == AdFormat.REWARDED_VIDEO)
            {
                this.ad = ad;
                requested = false;
            }
        }

        private void onAdNotAvailable(AdFormat adFormat)
        {
            if (adFormat == AdFormat.REWARDED_VIDEO)
            {
                reportAdFailure("Ad not available (format: {0})", adFormat);
            }
        }

        private void onRequestFail(RequestError error)
        {
            reportAdFailure(error.Description);
        }

        private void onAdStarted(Ad ad)
        {
            // Clearing the ad makes IsReady false while the video plays, so another one must be
            // requested afterwards.
            this.ad = null;
            requested = false;
        }

        private void onAdFinished(AdResult result)
        {
            switch (result.AdFormat)
            {
                case AdFormat.REWARDED_VIDEO:
                    handleWatchedAd(result);
                    break;
                default:
                    reportAdFailure("Unknown ad finished (format: {0})", result.AdFormat);
                    break;
            }
        }

        private void handleWatchedAd(AdResult result)
        {
            string message = result.Message;
            if (promise == null)
            {
                Log.Warning("[FyberAds] - Got Video Result, promise does not exists anymore");
                return;
            }

            // CLOSE_FINISHED dispatches false and CLOSE_ABORTED dispatches true; any other message
            // fails the promise with that message as its text.
            if (message == "CLOSE_FINISHED")
            {
                promise.Dispatch(false);
            }
            else if (message == "CLOSE_ABORTED")
            {
                promise.Dispatch(true);
            }
            else
            {
                promise.ReportFail(new AdShowException(message));
            }

            promise = null;
        }

        private void reportAdFailure(string message, params object[] args)
        {
            // Only a message with arguments is a format: the plug-in's own texts may hold braces.
            Log.Warning("[FyberAds] - Failure: " + (args.Length > 0 ? string.Format(message, args) : message));
            if (promise != null)
            {
                promise.ReportFail(new AdShowException(message));
            }

            // Clearing every field also ends a pending Show, so a later result for it finds no
            // promise and only logs a warning.
            promise = null;
            ad = null;
            requested = false;
        }
    }
}
