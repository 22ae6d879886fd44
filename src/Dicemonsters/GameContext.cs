/*
 * Builds the game's root context: mapBindings binds the view's resource manager and coroutine
 * starter, then calls the map methods in an order that matters, because later methods read
 * instances bound by earlier ones. Most bindings are CrossContext, so the contexts of level
 * scenes, such as LevelContext, can inject them too. Settings, live events and rewards are parsed
 * from JSON text assets under Resources once, at bind time, and bound as values, providers or
 * promises that are already resolved. MetaStarted runs later, once the meta screen is up, and
 * reads these bindings to start the live events that are running now.
 */
using strange.extensions.context.impl;
using Belvalio;
using Belvalio.Cheat;
using judo;
using fertilizer;
using fertilizer.ads;
using fertilizer.audio;
using fertilizer.context;
using fertilizer.io;
using fertilizer.analytics;
using fertilizer.payments;
using fertilizer.sync;
using fertilizer.network;
using fertilizer.unity;
using fertilizer.util;
using System.Collections.Generic;
using System.Linq;
using LitJson;
using UnityEngine;
using strange.extensions.promise.api;
using strange.extensions.promise.impl;

namespace Dicemonsters
{
    /// <summary>
    /// The one place where the game binds its services, its views' mediators and its signals'
    /// commands.
    /// </summary>
    public class GameContext : SignalContext
    {
        /// <summary>
        /// The scene's context view; mapBindings and the map methods take the resource manager,
        /// cameras, canvas and dialog layer from it.
        /// </summary>
        private readonly MainContextView view;
        /// <summary>
        /// Set by mapSettings and read by mapDialogs to start the store with its IAP ids, so
        /// mapSettings must run first.
        /// </summary>
        private HardCurrencyPriceSettings hardCurrency;

        public GameContext(MainContextView view) : base(view)
        {
            this.view = view;
        }

        protected override void mapBindings()
        {
            // The same resource manager is bound under its class and both interfaces, so every one
            // of them injects the one instance.
            injectionBinder.Bind<ResourceManager>().ToValue(view.ResourceManager).CrossContext();
            injectionBinder.Bind<IResourceManager>().ToValue(view.ResourceManager).CrossContext();
            injectionBinder.Bind<IRootResourceManager>().ToValue(view.ResourceManager).CrossContext();
            injectionBinder.Bind<ICoroutineStarter>().ToValue(view.CoroutineStarter).CrossContext();

            commandBinder.Bind<BindSceneSignal>().To<BindSceneCommand>();

            // The order is a precondition: mapSettings fills hardCurrency and binds the episode
            // list, which mapDialogs and mapLevels use; mapDialogs binds the DialogBinder that
            // mapDice, mapLiveEvents, mapRewards and mapCheats get; mapLevels binds IServerTime,
            // which mapLiveEvents resolves.
            mapPlayer();
            mapSettings();
            mapDialogs();
            mapDice();
            mapLevels();
            mapLiveEvents();
            mapRewards();
            mapCheats();
            injectionBinder.Bind<IAudioPlayer>().To<AudioPlayer>().ToSingleton().CrossContext();
            mediationBinder.Bind<TextLocalizer>().To<TextLocalizerMediator>();
        }

        /// <summary>
        /// Once the meta screen is up: the live events of the data that run now start (a bonus
        /// event's energy cost modifier applies), and each welcomes the player unless the player
        /// has already seen it in its current period; then the notifications are registered.
        /// </summary>
        public void MetaStarted()
        {
            var now = injectionBinder.GetInstance<IServerTime>().CurrentTime;
            var player = injectionBinder.GetInstance<ISyncable<Player>>().Data;
            var metaRecorder = injectionBinder.GetInstance<IMetaRecorder>();
            var dispatcher = injectionBinder.GetInstance<IWelcomeDispatcher>();
            var liveEventSignal = injectionBinder.GetInstance<LiveEventSignal>();
            // Only events whose status at the server time is Active are started; the others are
            // neither dispatched nor welcomed.
            foreach (var liveEvent in injectionBinder.GetInstance<List<ILiveEvent>>().Where(e => e.GetStatus(now) == EventStatus.Active))
            {
                // A running event that also changes energy costs is added to the meta recorder's
                // modifiers, so level costs include it.
                if (liveEvent is IEnergyCostModifier)
                {
                    metaRecorder.EnergyCostModifiers.Add((IEnergyCostModifier)liveEvent);
                }
                // The flag true goes with each event that passes the filter above.
                liveEventSignal.Dispatch(liveEvent, true);
                var period = liveEvent.GetCurrentPeriod(now);
                // The welcome is skipped only when a saved message matches both the event's id and
                // its current period; for example, a message for period 1 does not stop the
                // welcome in period 2.
                if (!player.Messages.Exists(m => m.Id == liveEvent.Id && m.Period == period))
                {
                    dispatcher.Dispatch(liveEvent, period);
                }
            }
            // Runs after the loop, once every active event has been started.
            injectionBinder.GetInstance<INotificationScheduler>().TryRegister();
        }

        /// <summary>
        /// Wraps a value that is known at bind time in a promise that has already been dispatched
        /// with it, so code that injects the promise form gets the value without waiting.
        /// </summary>
        private static IPromise<T> resolved<T>(T value)
        {
            var promise = new Promise<T>();
            promise.Dispatch(value);
            return promise;
        }

        /// <summary>
        /// Loads a text asset by its path under Resources, with no extension, and parses it as
        /// JSON; if the asset is missing, Resources.Load gives null and reading its text throws.
        /// </summary>
        private static JsonData data(string path)
        {
            return JsonMapper.ToObject(Resources.Load<TextAsset>(path).text);
        }

        /// <summary>
        /// The game's settings, from its data files.
        /// </summary>
        private void mapSettings()
        {
            IMetaSettings meta = new MetaSettings(data("Settings/Meta"));
            // Meta settings are bound only as a resolved promise.
            injectionBinder.Bind<IPromise<IMetaSettings>>().ToValue(resolved(meta)).CrossContext();
            IResourcePriceSettings prices = new ResourcePriceSettings(data("Settings/Prices"));
            // The provider returns the same parsed settings object on every call.
            injectionBinder.Bind<Provider<IResourcePriceSettings>>().ToValue((Provider<IResourcePriceSettings>)(() => prices)).CrossContext();
            hardCurrency = new HardCurrencyPriceSettings(data("Settings/HardCurrency"));
            // The hard currency settings are parsed here and also kept in the field, because
            // mapDialogs needs them to start the store.
            injectionBinder.Bind<IPromise<IHardCurrencyPriceSettings>>().ToValue(resolved<IHardCurrencyPriceSettings>(hardCurrency)).CrossContext();
            var dice = new AvailableDice(data("Settings/Dice"));
            // The dice settings load their assets through the view's resource manager before they
            // are bound.
            dice.Load(view.ResourceManager);
            injectionBinder.Bind<IAvailableDice>().ToValue(dice).CrossContext();
            injectionBinder.Bind<IFaceSettings>().ToValue(new FaceSettings(data("Settings/Faces"))).CrossContext();
            // The episode list must be bound here, because mapLevels reads it to select the
            // starting level.
            injectionBinder.Bind<IEpisodeList>().ToValue(new EpisodeList(data("Settings/Episodes"))).CrossContext();
            injectionBinder.Bind<IInventoryEventDispatcher>().To<InventoryEventDispatcher>().ToSingleton().CrossContext();
            injectionBinder.Bind<IInventoryController>().To<InventoryController>().ToSingleton().CrossContext();
        }

        /// <summary>
        /// The player's saved data, loaded now, the language pack and the analytics.
        /// </summary>
        private void mapPlayer()
        {
            var player = new FileSyncable<Player>("player");
            // The player's data is loaded now, before it is bound, so every binding below and
            // MetaStarted see what was saved.
            player.Load();
            injectionBinder.Bind<ISyncable<Player>>().ToValue(player).CrossContext();
            injectionBinder.Bind<IPromise<ISyncable<Player>>>().ToValue(resolved<ISyncable<Player>>(player)).CrossContext();
            // This promise carries the Data object as it stands right after loading.
            injectionBinder.Bind<IPromise<Player>>().ToValue(resolved(player.Data)).CrossContext();
            injectionBinder.Bind<ILang>().ToValue(EnglishLang.Load()).CrossContext();
            injectionBinder.Bind<IAnalytics>().To<Analytics>().ToSingleton().CrossContext();

            injectionBinder.Bind<ResourcesChangedSignal>().ToSingleton().CrossContext();
            injectionBinder.Bind<EnergyChangedSignal>().ToSingleton().CrossContext();
            mediationBinder.Bind<ResourceContainer>().To<ResourceContainerMediator>();
            // Resources of the resource bar are mediated by the cheat mediator.
            mediationBinder.Bind<SingleResource>().To<SingleResourceCheatMediator>();
        }

        /// <summary>
        /// The player's dice: the bag and its items.
        /// </summary>
        private void mapDice()
        {
            injectionBinder.Bind<IHudCamera>().ToValue(view.HudCamera).CrossContext();
            injectionBinder.Bind<IMetaUICanvas>().ToValue(view.MetaUICanvas).CrossContext();
            injectionBinder.Bind<IDiceBuilder>().To<DiceBuilder>().ToSingleton().CrossContext();
            injectionBinder.Bind<ShowDiceBagSignal>().ToSingleton().CrossContext();
            injectionBinder.Bind<DiceAddedSignal>().ToSingleton().CrossContext();
            injectionBinder.Bind<DiceLevelChangedSignal>().ToSingleton().CrossContext();
            injectionBinder.Bind<DiceBagInfoStateSignal>().ToSingleton().CrossContext();
            mediationBinder.Bind<DiceBag>().To<DiceBagMediator>();
            mediationBinder.Bind<DiceBagItem>().To<DiceBagItemCheatMediator>();

            // Gets the DialogBinder that mapDialogs bound; calling this method before mapDialogs
            // would leave nothing to get.
            var dialogs = injectionBinder.GetInstance<DialogBinder>();
            dialogs.Bind<IDiceBagInfoDialog>("Dialogs/DiceBagInfoDialog");
            commandBinder.Bind<DiceBagInfoSignal>().To<DiceBagInfoDialogCommand>();
            mediationBinder.Bind<DiceBagInfoDialog>().To<DiceBagInfoDialogCheatMediator>();

            dialogs.Bind<IMissingResourcesDialog>("Dialogs/MissingResourcesDialog");
            commandBinder.Bind<MissingResourcesDialogSignal>().To<MissingResourcesDialogCommand>();
            mediationBinder.Bind<MissingResourcesDialog>().To<MissingResourcesDialogMediator>();
        }

        /// <summary>
        /// The levels: the meta recorder, the loading of level scenes and the endless run.
        /// </summary>
        private void mapLevels()
        {
            injectionBinder.Bind<IMetaRecorder>().To<MetaRecorder>().ToSingleton().CrossContext();
            // Resolving the singleton at once lets the starting level be selected while the
            // bindings are made.
            var metaRecorder = injectionBinder.GetInstance<IMetaRecorder>();
            // The meta screen opens on the level that the player has reached, the last one after all.
            var episodes = injectionBinder.GetInstance<IEpisodeList>();
            metaRecorder.SelectLevel(episodes.LevelByProgress(injectionBinder.GetInstance<ISyncable<Player>>().Data.Progression, true) ?? episodes.Levels().Last());
            mediationBinder.Bind<PrelevelStrengthMeter>().To<PrelevelStrengthMeterMediator>();
            // The provider reads the recorder's SelectedLevel on every call, so it follows later
            // selections rather than the one made above.
            injectionBinder.Bind<Provider<SelectedLevel>>().ToValue((Provider<SelectedLevel>)(() => metaRecorder.SelectedLevel)).CrossContext();
            injectionBinder.Bind<IUnityLevelLoader>().To<UnityLevelLoader>().ToSingleton().CrossContext();
            injectionBinder.Bind<IServerTime>().To<ServerTime>().ToSingleton().CrossContext();
            injectionBinder.Bind<ILeanTween>().To<UnityLeanTween>().ToSingleton().CrossContext();
            injectionBinder.Bind<IRandomizer>().To<Randomizer>().ToSingleton().CrossContext();
            injectionBinder.Bind<ShowSagaMapSignal>().ToSingleton().CrossContext();
            // Binds the Dice list of the meta dice builder; a level context binds its own
            // IDiceBuilder.
            injectionBinder.Bind<List<IDiceView>>().ToValue(injectionBinder.GetInstance<IDiceBuilder>().Dice).CrossContext();
            mediationBinder.Bind<LoadingScreen>().To<LoadingScreenMediator>();

            // The endless level feature is an asset under Resources; its challenge is bound apart,
            // so code can inject the challenge alone.
            var feature = Resources.Load<EndlessLevelFeature>("Features/EndlessLevelFeature");
            injectionBinder.Bind<IEndlessLevelFeature>().ToValue(feature).CrossContext();
            injectionBinder.Bind<IEndlessLevelChallenge>().ToValue(feature.Challenge).CrossContext();
            injectionBinder.Bind<IEndlessLevelPicker>().To<EndlessLevelPicker>().ToSingleton().CrossContext();
            mediationBinder.Bind<EndlessLevelButton>().To<EndlessLevelButtonMediator>();
        }

        /// <summary>
        /// The live events of the data and their welcome dialogs.
        /// </summary>
        private void mapLiveEvents()
        {
            // The live events are read from the data once; MetaStarted filters this list by status
            // each time it runs.
            injectionBinder.Bind<List<ILiveEvent>>().ToValue(LiveEvent.Read(data("Settings/LiveEvents"))).CrossContext();
            // IServerTime is a singleton bound in mapLevels, so that method must run before this
            // one.
            injectionBinder.Bind<IPromise<IServerTime>>().ToValue(resolved(injectionBinder.GetInstance<IServerTime>())).CrossContext();
            injectionBinder.Bind<IWelcomeDispatcher>().To<WelcomeDispatcher>().ToSingleton().CrossContext();
            injectionBinder.Bind<LiveEventSignal>().ToSingleton().CrossContext();
            injectionBinder.Bind<EnergyCostChangeSignal>().ToSingleton().CrossContext();
            // Notifications go through this scheduler, which MetaStarted asks to register.
            injectionBinder.Bind<INotificationScheduler>().To<DummyNotificationScheduler>().ToSingleton().CrossContext();
            mediationBinder.Bind<EnergyCostPopulator>().To<EnergyCostPopulatorMediator>();
            var dialogs = injectionBinder.GetInstance<DialogBinder>();
            dialogs.Bind<IWelcomeBonusDialog>("Dialogs/WelcomeBonusDialog");
            commandBinder.Bind<WelcomeBonusDialogSignal>().To<WelcomeBonusDialogCommand>();
            mediationBinder.Bind<WelcomeBonusDialog>().To<WelcomeBonusDialogMediator>();
            dialogs.Bind<IWelcomeMessageDialog>("Dialogs/WelcomeMessageDialog");
            commandBinder.Bind<WelcomeMessageDialogSignal>().To<WelcomeMessageDialogCommand>();
            mediationBinder.Bind<WelcomeMessageDialog>().To<WelcomeMessageDialogMediator>();
        }

        /// <summary>
        /// The reward dialog, the energy and its refill dialog, and the ads.
        /// </summary>
        private void mapRewards()
        {
            injectionBinder.Bind<IRewardSettings>().ToValue(new RewardSettings(data("Settings/Rewards"))).CrossContext();
            // The randomizer reads the reward settings bound on the line above and the IRandomizer
            // bound in mapLevels.
            injectionBinder.Bind<IRewardRandomizer>().To<RewardRandomizer>().ToSingleton().CrossContext();
            injectionBinder.Bind<IVideoAds>().To<FyberAds>().ToSingleton().CrossContext();
            mediationBinder.Bind<EnergyParticles>().To<EnergyParticlesMediator>();
            var dialogs = injectionBinder.GetInstance<DialogBinder>();
            dialogs.Bind<IRewardDialog>("Dialogs/RewardDialog");
            commandBinder.Bind<RewardDialogSignal>().To<RewardDialogCommand>();
            mediationBinder.Bind<RewardDialog>().To<RewardDialogMediator>();
            dialogs.Bind<IEnergyRefillDialog>("Dialogs/EnergyRefillDialog");
            commandBinder.Bind<EnergyRefillDialogSignal>().To<EnergyRefillDialogCommand>();
            mediationBinder.Bind<EnergyRefillDialog>().To<EnergyRefillDialogMediator>();
        }

        /// <summary>
        /// The cheats: a long press opens their dialog; the options button's cheats are always on,
        /// the others only while the cheats are turned on.
        /// </summary>
        private void mapCheats()
        {
            injectionBinder.Bind<IAppResumeController>().To<AppResumeController>().ToSingleton().CrossContext();
            // The cheat dialog is bound by its class, not by an interface as the other dialogs
            // are.
            injectionBinder.GetInstance<DialogBinder>().Bind<CheatDialog>("Dialogs/CheatDialog");
            commandBinder.Bind<CheatDialogSignal>().To<CheatDialogCommand>();
            mediationBinder.Bind<CheatDialog>().To<DialogMediator<CheatDialog>>();
            mediationBinder.Bind<OptionsButton>().To<OptionsButtonCheatMediator>();
        }

        private void mapDialogs()
        {
            injectionBinder.Bind<IDialogStack>().To<DialogStack>().ToSingleton().CrossContext();
            injectionBinder.Bind<BackgroundDimmingSignal>().ToSingleton().CrossContext();
            // The root contexts' dialogs are placed on the view's dialog layer; a level context
            // makes its own binder for its own layer.
            var dialogs = new DialogBinder { Layer = view.DialogLayer };
            injectionBinder.Bind<DialogBinder>().ToValue(dialogs).CrossContext();
            injectionBinder.Bind<UnityStoreListener>().ToSingleton().CrossContext();
            injectionBinder.Bind<IStore>().To<UnityStore>().ToSingleton().CrossContext();
            // The store is created and started at once with the IAP ids of the hard currency
            // settings, which mapSettings has filled.
            injectionBinder.GetInstance<IStore>().Init(hardCurrency.Iapids);
            mediationBinder.Bind<BackgroundDimming>().To<BackgroundDimmingMediator>();

            dialogs.Bind<IRateDialog>("Dialogs/RateDialog");
            commandBinder.Bind<RateDialogSignal>().To<RateDialogCommand>();
            mediationBinder.Bind<RateDialog>().To<DialogMediator<RateDialog>>();

            dialogs.Bind<IForceUpdateDialog>("Dialogs/ForceUpdateDialog");
            commandBinder.Bind<ForceUpdateDialogSignal>().To<ForceUpdateDialogCommand>();
            mediationBinder.Bind<ForceUpdateDialog>().To<DialogMediator<ForceUpdateDialog>>();

            dialogs.Bind<IFirstPurchaseDialog>("Dialogs/FirstPurchaseDialog");
            commandBinder.Bind<FirstPurchaseDialogSignal>().To<FirstPurchaseDialogCommand>();
            mediationBinder.Bind<FirstPurchaseDialog>().To<DialogMediator<FirstPurchaseDialog>>();
        }
    }
}
