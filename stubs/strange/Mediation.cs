// Stand-in for StrangeIoC's mediation (strange.extensions.mediation), written from its callers:
// a View finds its context when it wakes (the nearest context view up the hierarchy, else the
// first running context); the context's mediation binder adds the mediators bound to the view's
// type to its object, then injects them (the view by its own types): as in the engine, a
// mediator added to an active object has woken (Awake, OnEnable) before that. It forwards the
// view's enable, disable and destroy. A view itself is injected when it wakes.
using System;
using System.Collections.Generic;
using System.Linq;
using strange.extensions.context.api;
using strange.extensions.context.impl;
using strange.extensions.injector.api;
using strange.extensions.mediation.api;
using UnityEngine;

namespace strange.extensions.mediation.api
{
    public enum MediationEvent
    {
        AWAKE,
        ENABLED,
        DISABLED,
        DESTROYED
    }

    public interface IView
    {
        bool registeredWithContext { get; set; }
    }

    public interface IMediator
    {
        void PreRegister();
        void OnRegister();
        void OnRemove();
        void OnEnabled();
        void OnDisabled();
    }

    public interface IMediationBinding
    {
        IMediationBinding To<T>();
        IMediationBinding To(Type mediatorType);
    }

    public interface IMediationBinder
    {
        IMediationBinding Bind<T>();
        IMediationBinding Bind(Type viewType);
        void Unbind(Type viewType);
        void Trigger(MediationEvent evt, IView view);
    }
}

namespace strange.extensions.mediation.impl
{
    public class View : MonoBehaviour, IView
    {
        private IContext context;

        public bool registeredWithContext { get; set; }

        protected virtual void Awake()
        {
            // Awake and Start both call register, and either may fall back to
            // Context.firstContext; StrangeIoC's View uses firstContext only on its Start try,
            // after finding no context in the parents.
            register();
        }

        protected virtual void Start()
        {
            register();
        }

        protected virtual void OnEnable()
        {
            trigger(MediationEvent.ENABLED);
        }

        protected virtual void OnDisable()
        {
            trigger(MediationEvent.DISABLED);
        }

        protected virtual void OnDestroy()
        {
            trigger(MediationEvent.DESTROYED);
        }

        private void register()
        {
            if (registeredWithContext)
            {
                return;
            }
            context = findContext();
            if (context != null)
            {
                registeredWithContext = true;
                context.AddView(this);
            }
        }

        private IContext findContext()
        {
            for (var t = transform; t != null; t = t.parent)
            {
                foreach (var view in t.gameObject.GetComponents<IContextView>())
                {
                    if (view.context != null)
                    {
                        return view.context;
                    }
                }
            }
            // When no context is found, this stub returns null and leaves the view unregistered
            // without any error; StrangeIoC's View requires a context by default and throws a
            // MediationException on its Start try.
            return Context.firstContext;
        }

        private void trigger(MediationEvent evt)
        {
            if (registeredWithContext && context != null)
            {
                context.mediationBinder.Trigger(evt, this);
            }
        }
    }

    public class Mediator : MonoBehaviour, IMediator
    {
        public virtual void PreRegister()
        {
        }

        public virtual void OnRegister()
        {
        }

        public virtual void OnRemove()
        {
        }

        public virtual void OnEnabled()
        {
        }

        public virtual void OnDisabled()
        {
        }
    }

    /// <summary>
    /// Empty in this stub, whereas StrangeIoC's EventMediator has an injected dispatcher property.
    /// </summary>
    public class EventMediator : Mediator
    {
    }

    public class MediationBinding : IMediationBinding
    {
        internal readonly List<Type> mediators = new List<Type>();

        public IMediationBinding To<T>()
        {
            return To(typeof(T));
        }

        public IMediationBinding To(Type mediatorType)
        {
            mediators.Add(mediatorType);
            return this;
        }
    }

    public class MediationBinder : IMediationBinder
    {
        private readonly Dictionary<Type, MediationBinding> bindings = new Dictionary<Type, MediationBinding>();
        private readonly Dictionary<IView, List<IMediator>> mediated = new Dictionary<IView, List<IMediator>>();

        [Inject]
        public IInjectionBinder injectionBinder { get; set; }

        public IMediationBinding Bind<T>()
        {
            return Bind(typeof(T));
        }

        public IMediationBinding Bind(Type viewType)
        {
            var binding = new MediationBinding();
            bindings[viewType] = binding;
            return binding;
        }

        public void Unbind(Type viewType)
        {
            bindings.Remove(viewType);
        }

        public void Trigger(MediationEvent evt, IView view)
        {
            List<IMediator> mediators;
            if (evt == MediationEvent.AWAKE)
            {
                injectionBinder.Inject(view);
                mediate(view);
            }
            else if (mediated.TryGetValue(view, out mediators))
            {
                foreach (var mediator in mediators.ToArray())
                {
                    if (evt == MediationEvent.ENABLED)
                    {
                        mediator.OnEnabled();
                    }
                    else if (evt == MediationEvent.DISABLED)
                    {
                        mediator.OnDisabled();
                    }
                    else
                    {
                        mediator.OnRemove();
                    }
                }
                if (evt == MediationEvent.DESTROYED)
                {
                    mediated.Remove(view);
                }
            }
        }

        /// <summary>The binding of the view's type, else of its nearest bound base type.</summary>
        private void mediate(IView view)
        {
            MediationBinding binding = null;
            for (var type = view.GetType(); type != null && binding == null; type = type.BaseType)
            {
                bindings.TryGetValue(type, out binding);
            }
            if (binding == null || mediated.ContainsKey(view))
            {
                return;
            }
            var gameObject = ((Component)view).gameObject;
            var types = new List<Type> { view.GetType() };
            var values = new List<object> { view };
            var mediators = new List<IMediator>();
            mediated[view] = mediators;
            foreach (var mediatorType in binding.mediators)
            {
                var mediator = (IMediator)gameObject.AddComponent(mediatorType);
                injectionBinder.Inject(mediator, types, values);
                mediators.Add(mediator);
                mediator.PreRegister();
                mediator.OnRegister();
            }
        }
    }
}
