// Stand-in for StrangeIoC's contexts (strange.extensions.context) and implicit binding
// (strange.extensions.implicitBind), written from their callers: a context view holds a
// context; a signal-driven context makes its binders, maps its bindings and starts; every
// context shares one cross-context injection binder; [Implements] classes are bound at the start.
using System;
using System.Linq;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.context.api;
using strange.extensions.implicitBind.api;
using strange.extensions.injector.api;
using strange.extensions.injector.impl;
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace strange.extensions.context.api
{
    public interface IContext
    {
        IInjectionBinder injectionBinder { get; }
        IMediationBinder mediationBinder { get; }
        IContext Start();
        void Launch();
        object GetContextView();
        void AddView(object view);
        void OnRemove();
    }

    public interface IContextView
    {
        IContext context { get; set; }
    }
}

namespace strange.extensions.implicitBind.api
{
    public interface IImplicitBinder
    {
        /// <summary>Binds each class with [Implements] in the assembly to its interface, unless that interface is bound.</summary>
        void ScanForAnnotatedClasses(System.Reflection.Assembly assembly);
    }
}

namespace strange.extensions.implicitBind.impl
{
    public class ImplicitBinder : IImplicitBinder
    {
        [Inject]
        public IInjectionBinder injectionBinder { get; set; }

        /// <summary>
        /// This stub scans every type of the given assembly and reads only [Implements].
        /// StrangeIoC's implicit binder scans the namespaces it is handed and also reads
        /// [ImplementedBy], [Mediates] and [MediatedBy].
        /// </summary>
        public void ScanForAnnotatedClasses(System.Reflection.Assembly assembly)
        {
            foreach (var type in assembly.GetTypes())
            {
                foreach (Implements implements in type.GetCustomAttributes(typeof(Implements), false))
                {
                    if (injectionBinder.GetBinding(implements.DefaultInterface) != null)
                    {
                        continue;
                    }
                    var binding = injectionBinder.Bind(implements.DefaultInterface).To(type).ToSingleton();
                    if (implements.Scope == InjectionBindingScope.CROSS_CONTEXT)
                    {
                        binding.CrossContext();
                    }
                }
            }
        }
    }
}

namespace strange.extensions.context.impl
{
    public class ContextView : MonoBehaviour, IContextView
    {
        public IContext context { get; set; }

        protected virtual void OnDestroy()
        {
            if (context != null && ReferenceEquals(context.GetContextView(), this))
            {
                context.OnRemove();
            }
        }
    }

    public class Context : IContext
    {
        /// <summary>The first context that started and still runs; views with no context view above them join it.</summary>
        public static IContext firstContext;

        private readonly object contextView;

        public Context(object view)
        {
            contextView = view;
            var firstView = firstContext != null ? firstContext.GetContextView() as UnityEngine.Object : null;
            if (firstContext == null || firstView == null)
            {
                firstContext = this;
            }
        }

        public virtual IInjectionBinder injectionBinder
        {
            get { return null; }
        }

        public virtual IMediationBinder mediationBinder
        {
            get { return null; }
        }

        public virtual IContext Start()
        {
            instantiateCoreComponents();
            mapBindings();
            postBindings();
            Launch();
            return this;
        }

        public virtual void Launch()
        {
        }

        protected virtual void instantiateCoreComponents()
        {
        }

        protected virtual void mapBindings()
        {
        }

        protected virtual void postBindings()
        {
        }

        public object GetContextView()
        {
            return contextView;
        }

        public virtual void AddView(object view)
        {
        }

        public virtual void OnRemove()
        {
            if (firstContext == this)
            {
                firstContext = null;
            }
        }
    }

    /// <summary>A context whose injection binder reaches the binder shared by all contexts.</summary>
    public class CrossContext : Context
    {
        private static IInjectionBinder sharedBinder;
        private readonly IInjectionBinder binder = new InjectionBinder();

        public CrossContext(object view) : base(view)
        {
            if (firstContext == this || sharedBinder == null)
            {
                sharedBinder = new InjectionBinder();
            }
            binder.crossContextBinder = sharedBinder;
        }

        public override IInjectionBinder injectionBinder
        {
            get { return binder; }
        }

        public IInjectionBinder crossContextBinder
        {
            get { return sharedBinder; }
        }
    }

    /// <summary>
    /// The context of a scene: signals bound to commands, views to mediators. Subclasses bind in
    /// mapBindings; Start makes the binders, maps, binds the [Implements] classes and launches.
    /// </summary>
    public class SignalContext : CrossContext
    {
        private ICommandBinder signalCommandBinder;
        private IMediationBinder viewMediationBinder;

        public SignalContext(object view) : base(view)
        {
        }

        public ICommandBinder commandBinder
        {
            get { return signalCommandBinder; }
        }

        public override IMediationBinder mediationBinder
        {
            get { return viewMediationBinder; }
        }

        protected override void instantiateCoreComponents()
        {
            injectionBinder.Bind<IInjectionBinder>().ToValue(injectionBinder);
            injectionBinder.Bind<IContext>().ToValue(this);
            injectionBinder.Bind<ICommandBinder>().To<CommandBinder>().ToSingleton();
            injectionBinder.Bind<IMediationBinder>().To<MediationBinder>().ToSingleton();
            injectionBinder.Bind<IImplicitBinder>().To<strange.extensions.implicitBind.impl.ImplicitBinder>().ToSingleton();
            signalCommandBinder = injectionBinder.GetInstance<ICommandBinder>();
            viewMediationBinder = injectionBinder.GetInstance<IMediationBinder>();
        }

        protected override void postBindings()
        {
            injectionBinder.GetInstance<IImplicitBinder>().ScanForAnnotatedClasses(GetType().Assembly);
        }

        public override void AddView(object view)
        {
            mediationBinder.Trigger(MediationEvent.AWAKE, (IView)view);
        }
    }
}
