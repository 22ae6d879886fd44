/*
 * Sets up one level scene on top of the game's CrossContext bindings. mapBindings reads the level
 * parameters from the meta recorder, binds the scene's views, services and commands, and takes
 * some of their types from those parameters; then it lets the parameters add bindings of their
 * own. Launch runs after mapBindings and relies on both its bindings and the parameters field it
 * filled. Bindings made here carry no CrossContext, so they stay in this scene.
 */
using Belvalio;
using fertilizer.context;
using UnityEngine;

namespace Dicemonsters
{
    /// <summary>
    /// The context of a level scene: binds the level's parts (the combo executors by their face
    /// type), and those that the selected level's parameters name (ender, balancer, dice builder, start command), makes the level's dice,
    /// fills the health bar and runs the start command.
    /// </summary>
    public class LevelContext : SceneContext
    {
        private readonly LevelContextView view;
        /// <summary>
        /// Filled by mapBindings and read again by Launch; a parameters object of any other class
        /// makes the cast there throw.
        /// </summary>
        private LevelParameters parameters;

        public LevelContext(LevelContextView view) : base(view)
        {
            this.view = view;
        }

        protected override void mapBindings()
        {
            parameters = (LevelParameters)injectionBinder.GetInstance<IMetaRecorder>().LevelParameters;
            injectionBinder.Bind<IHealthBar>().ToValue(view.HealthBar);
            injectionBinder.Bind<SkillChargeIndicators>().ToValue(view.SkillChargeIndicators);
            injectionBinder.Bind<ILocksView>().ToValue(view.LocksView);
            // The graveyard object is bound by the name "~Graveyard", so only injections that ask
            // for that name get it.
            injectionBinder.Bind<GameObject>().ToValue(view.Graveyard).ToName("~Graveyard");
            injectionBinder.Bind<IGameRecorder>().To<GameRecorder>().ToSingleton();
            injectionBinder.Bind<IBattleRules>().To<BattleRules>().ToSingleton();
            injectionBinder.Bind<IInGameSettings>().To<InGameSettings>().ToSingleton();
            injectionBinder.Bind<IGridController>().To<GridController>().ToSingleton();
            injectionBinder.Bind<IOccupantCreator>().To<OccupantCreator>().ToSingleton();
            injectionBinder.Bind<ILevelChallenge>().ToValue(parameters.Challenge);
            injectionBinder.Bind<ILevelChallenger>().To<EndlessLevelChallenger>().ToSingleton();
            // The dice builder, ender, balancer and start command are types chosen by the
            // parameters, so levels differ in these without changes here.
            injectionBinder.Bind<IDiceBuilder>().To(parameters.DiceBuilderType).ToSingleton();
            injectionBinder.Bind<ILevelEnder>().To(parameters.LevelEnderType).ToSingleton();
            injectionBinder.Bind<LevelBalancer>().To(parameters.LevelBalancerType).ToSingleton();
            injectionBinder.Bind<OccupantDestroyedSignal>().ToSingleton();
            injectionBinder.Bind<RollEndSignal>().ToSingleton();
            commandBinder.Bind<SkillChargedSignal>().To<ChargeSkillCommand>();
            commandBinder.Bind<DamageSignal>().To<DamageCommand>();
            commandBinder.Bind<AnimatedTextSignal>().To<AnimatedTextCommand>();
            // Combo executors are told apart by their face type, which is used as the binding
            // name.
            injectionBinder.Bind<IComboExecutor>().To<ShieldComboExecutor>().ToName(FaceType.Shield);
            injectionBinder.Bind<IComboExecutor>().To<SwordComboExecutor>().ToName(FaceType.Sword);
            commandBinder.Bind<LevelStartSignal>().To(parameters.StartCommandType);
            mediationBinder.Bind<EndlessLevelChallengeView>().To<EndlessLevelChallengeMediator>();

            // A binder for this scene's own dialog layer; it is bound only here, so within this
            // context it is the binder that gets injected.
            var dialogs = new DialogBinder { Layer = view.DialogLayer };
            injectionBinder.Bind<DialogBinder>().ToValue(dialogs);
            dialogs.Bind<IEndlessLevelWinDialog>("Dialogs/EndlessLevelWinDialog");
            commandBinder.Bind<EndlessLevelWinSignal>().To<EndlessLevelWinCommand>();
            mediationBinder.Bind<EndlessLevelWinDialog>().To<EndlessLevelWinDialogMediator>();
            dialogs.Bind<IEndlessLevelFailDialog>("Dialogs/EndlessLevelFailDialog");
            commandBinder.Bind<EndlessLevelFailSignal>().To<EndlessLevelFailCommand>();
            mediationBinder.Bind<EndlessLevelFailDialog>().To<EndlessLevelFailDialogMediator>();
            // Runs last, so the parameters can add to the bindings above or build on them.
            parameters.InjectExtra(this, dialogs);
        }

        /// <summary>
        /// The level's dice from the dice builder, in their place, the health bar full, the ender
        /// made, to follow the level from its start, then the start command.
        /// </summary>
        public override void Launch()
        {
            injectionBinder.GetInstance<ILevelChallenger>().Executable = parameters.Challenge;
            var recorder = injectionBinder.GetInstance<IGameRecorder>();
            // The dice are created for the parameters' positioner and kept in the game recorder.
            recorder.Dice.AddRange(injectionBinder.GetInstance<IDiceBuilder>().CreateDiceInUse(parameters.DicePositioner));
            // Passing false keeps each die's local position, rotation and scale under the dice
            // position, not its world ones.
            recorder.Dice.ForEach(dice => dice.GameObject.transform.SetParent(view.DicePosition, false));
            var healthBar = view.HealthBar;
            // The bar's maximum comes from the battle rules' start health.
            healthBar.Max = injectionBinder.GetInstance<IBattleRules>().StartHealth;
            healthBar.Modify(healthBar.Health - healthBar.Max);
            healthBar.UpdateHealth();
            // Resolving the ender singleton creates and injects it before the start signal goes
            // out; its result is not needed here.
            injectionBinder.GetInstance<ILevelEnder>();
            // Runs the start command bound to this signal in mapBindings, which is the parameters'
            // StartCommandType.
            injectionBinder.GetInstance<LevelStartSignal>().Dispatch();
        }
    }
}
