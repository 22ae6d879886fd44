using strange.extensions.context.impl;
using fertilizer.context;
using fertilizer.io;

namespace Dicemonsters
{
    /// <summary>
    /// The one place where the game binds its services, its views' mediators and its signals'
    /// commands.
    /// </summary>
    public class GameContext : SignalContext
    {
        private readonly GameContextView view;

        public GameContext(GameContextView view) : base(view)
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
        }
    }
}
