/*
 * On construction, runs FyberAdColonyFix's Android plug-in initialization, then forwards the app
 * state's suspend and resume events to its AndroidPause and AndroidResume calls.
 */
using System;
using fertilizer.context;
using fertilizer.debug;
using Object = UnityEngine.Object;

namespace fertilizer.ads.adcolony
{
    public class AdColonyAppResumer : IAdColonyAppResumer
    {
        public AdColonyAppResumer(IAppState appState)
        {
            FyberAdColonyFix.AndroidInitializePlugin();
            appState.OnAppResumed.AddListener(onResume);
            appState.OnAppSuspended.AddListener(onPause);
        }

        private void onPause()
        {
            FyberAdColonyFix.AndroidPause();
        }

        private void onResume()
        {
            FyberAdColonyFix.AndroidResume();
        }
    }
}
