using UnityEngine;
using fertilizer.context;

namespace Dicemonsters
{
    /// <summary>
    /// The context view of the first scene: starts the game's context, which the scenes loaded
    /// after it join through their SubSceneContextView.
    /// </summary>
    public class MainContextView : GameContextView
    {
        private void Awake()
        {
            DontDestroyOnLoad(gameObject);
            context = new GameContext(this);
            ActiveSceneContext = context;
            context.Start();
        }
    }
}
