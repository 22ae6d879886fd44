using Belvalio;
using fertilizer.unity;
using strange.extensions.mediation.impl;

namespace Dicemonsters
{
    /// <summary>
    /// The loading screen, shown while the selected level loads.
    /// </summary>
    public class LoadingScreen : View
    {
    }

    /// <summary>
    /// Opens the level scene once the loading screen is up.
    /// </summary>
    public class LoadingScreenMediator : ViewMediator<LoadingScreen>
    {
        public const string LevelScene = "Level";

        [Inject] public IUnityLevelLoader LevelLoader { get; set; }

        private void Start()
        {
            LevelLoader.Load(LevelScene, false);
        }
    }
}
