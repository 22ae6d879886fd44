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
        [SerializeField] private Transform dialogLayer;

        /// <summary>
        /// Where the dialogs are made.
        /// </summary>
        public Transform DialogLayer
        {
            get { return dialogLayer; }
        }

        private void Awake()
        {
            DontDestroyOnLoad(gameObject);
            context = new GameContext(this);
            ActiveSceneContext = context;
            context.Start();
        }
    }
}
