using strange.extensions.context.impl;
using Belvalio;
using fertilizer.context;
using fertilizer.io;
using fertilizer.payments;

namespace Dicemonsters
{
    /// <summary>
    /// The one place where the game binds its services, its views' mediators and its signals'
    /// commands.
    /// </summary>
    public class GameContext : SignalContext
    {
        private readonly MainContextView view;

        public GameContext(MainContextView view) : base(view)
        {
            this.view = view;
        }

        protected override void mapBindings()
        {
            injectionBinder.Bind<ResourceManager>().ToValue(view.ResourceManager).CrossContext();
            injectionBinder.Bind<IResourceManager>().ToValue(view.ResourceManager).CrossContext();
            injectionBinder.Bind<IRootResourceManager>().ToValue(view.ResourceManager).CrossContext();
            injectionBinder.Bind<ICoroutineStarter>().ToValue(view.CoroutineStarter).CrossContext();

            commandBinder.Bind<BindSceneSignal>().To<BindSceneCommand>();

            mapDialogs();
        }

        private void mapDialogs()
        {
            injectionBinder.Bind<IDialogStack>().To<DialogStack>().ToSingleton().CrossContext();
            injectionBinder.Bind<BackgroundDimmingSignal>().ToSingleton().CrossContext();
            var dialogs = new DialogBinder { Layer = view.DialogLayer };
            injectionBinder.Bind<DialogBinder>().ToValue(dialogs).CrossContext();
            injectionBinder.Bind<UnityStoreListener>().ToSingleton().CrossContext();
            injectionBinder.Bind<IStore>().To<UnityStore>().ToSingleton().CrossContext();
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
