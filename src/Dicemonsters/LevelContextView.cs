using Belvalio;
using fertilizer.context;
using strange.extensions.context.api;
using UnityEngine;

namespace Dicemonsters
{
    /// <summary>
    /// The context view of a level scene: starts the level's own context, beside the game's, with
    /// the scene's health bar, skill charges, locks, graveyard, dice place and dialog layer.
    /// </summary>
    public class LevelContextView : GameContextView
    {
        [SerializeField] private HealthBar healthBar;
        [SerializeField] private SkillChargeIndicators skillChargeIndicators;
        [SerializeField] private LocksView locksView;
        [SerializeField] private GameObject graveyard;
        [SerializeField] private Transform dicePosition;
        [SerializeField] private Transform dialogLayer;

        public HealthBar HealthBar { get { return healthBar; } }
        public SkillChargeIndicators SkillChargeIndicators { get { return skillChargeIndicators; } }
        public LocksView LocksView { get { return locksView; } }
        public GameObject Graveyard { get { return graveyard; } }
        public Transform DicePosition { get { return dicePosition; } }
        public Transform DialogLayer { get { return dialogLayer; } }

        private IContext gameContext;

        private void Awake()
        {
            gameContext = ActiveSceneContext;
            context = new LevelContext(this);
            ActiveSceneContext = context;
            context.Start();
        }

        protected override void OnDestroy()
        {
            // The level's scene is gone: the scenes loaded after it join the game's context again.
            ActiveSceneContext = gameContext;
            base.OnDestroy();
        }
    }
}
