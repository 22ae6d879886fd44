using UnityEngine;
using Belvalio;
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
        [SerializeField] private HudCamera hudCamera;
        [SerializeField] private MetaUICanvas metaUICanvas;

        /// <summary>
        /// Where the dialogs are made.
        /// </summary>
        public Transform DialogLayer
        {
            get { return dialogLayer; }
        }

        /// <summary>
        /// The camera of the interface.
        /// </summary>
        public HudCamera HudCamera
        {
            get { return hudCamera; }
        }

        /// <summary>
        /// The meta screen's canvas.
        /// </summary>
        public MetaUICanvas MetaUICanvas
        {
            get { return metaUICanvas; }
        }

        private static MainContextView running;

        private void Awake()
        {
            if (running != null)
            {
                // Back from a level: the game's context starts again with this scene.
                DestroyImmediate(running.gameObject);
            }
            running = this;
            DontDestroyOnLoad(gameObject);
            context = new GameContext(this);
            ActiveSceneContext = context;
            context.Start();
        }

        private void Start()
        {
            ((GameContext)context).MetaStarted();
        }
    }
}
