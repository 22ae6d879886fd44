// Stand-in for StrangeIoC's signals (strange.extensions.signal), written from its callers:
// typed listeners, listeners that run once, and base listeners that get the values as an array
// (the command binder runs its commands through one).
using System;
using System.Collections.Generic;
using System.Linq;
using strange.extensions.signal.api;

namespace strange.extensions.signal.api
{
    public interface IBaseSignal
    {
        /// <summary>The types of the values the signal carries, in order.</summary>
        List<Type> GetTypes();
        void Dispatch(object[] args);
        void AddListener(Action<IBaseSignal, object[]> callback);
        void RemoveListener(Action<IBaseSignal, object[]> callback);
    }
}

namespace strange.extensions.signal.impl
{
    public class BaseSignal : IBaseSignal
    {
        private readonly List<Action<IBaseSignal, object[]>> baseListeners = new List<Action<IBaseSignal, object[]>>();

        public virtual List<Type> GetTypes()
        {
            return new List<Type>();
        }

        /// <summary>Listeners first, then once-listeners (dropped), then base listeners.</summary>
        public void Dispatch(object[] args)
        {
            // The typed listeners also run here, so a dispatch through IBaseSignal reaches them;
            // in StrangeIoC, BaseSignal.Dispatch(object[]) calls only the base listeners, and
            // typed listeners run only from the typed Dispatch overloads.
            invoke(args);
            foreach (var listener in baseListeners.ToArray())
            {
                listener(this, args);
            }
        }

        internal virtual void invoke(object[] args)
        {
        }

        public void AddListener(Action<IBaseSignal, object[]> callback)
        {
            if (!baseListeners.Contains(callback))
            {
                baseListeners.Add(callback);
            }
        }

        public void RemoveListener(Action<IBaseSignal, object[]> callback)
        {
            baseListeners.Remove(callback);
        }
    }

    /// <summary>Keeps the typed listeners of a signal; a delegate is added once.</summary>
    public abstract class ListenerSignal<A> : BaseSignal where A : class
    {
        private readonly List<A> listeners = new List<A>();
        private readonly List<A> onceListeners = new List<A>();

        public void AddListener(A callback)
        {
            if (!listeners.Contains(callback))
            {
                listeners.Add(callback);
            }
        }

        public void AddOnce(A callback)
        {
            if (!onceListeners.Contains(callback))
            {
                onceListeners.Add(callback);
            }
        }

        public void RemoveListener(A callback)
        {
            listeners.Remove(callback);
            onceListeners.Remove(callback);
        }

        public void RemoveAllListeners()
        {
            listeners.Clear();
            onceListeners.Clear();
        }

        internal override void invoke(object[] args)
        {
            var once = onceListeners.ToArray();
            onceListeners.Clear();
            foreach (var listener in listeners.ToArray().Concat(once))
            {
                call(listener, args);
            }
        }

        internal abstract void call(A listener, object[] args);
    }

    public class Signal : ListenerSignal<Action>
    {
        public void Dispatch()
        {
            Dispatch(new object[0]);
        }

        internal override void call(Action listener, object[] args)
        {
            listener();
        }
    }

    public class Signal<T> : ListenerSignal<Action<T>>
    {
        public override List<Type> GetTypes()
        {
            return new List<Type> { typeof(T) };
        }

        public void Dispatch(T type1)
        {
            Dispatch(new object[] { type1 });
        }

        internal override void call(Action<T> listener, object[] args)
        {
            listener((T)args[0]);
        }
    }

    public class Signal<T, U> : ListenerSignal<Action<T, U>>
    {
        public override List<Type> GetTypes()
        {
            return new List<Type> { typeof(T), typeof(U) };
        }

        public void Dispatch(T type1, U type2)
        {
            Dispatch(new object[] { type1, type2 });
        }

        internal override void call(Action<T, U> listener, object[] args)
        {
            listener((T)args[0], (U)args[1]);
        }
    }

    public class Signal<T, U, V> : ListenerSignal<Action<T, U, V>>
    {
        public override List<Type> GetTypes()
        {
            return new List<Type> { typeof(T), typeof(U), typeof(V) };
        }

        public void Dispatch(T type1, U type2, V type3)
        {
            Dispatch(new object[] { type1, type2, type3 });
        }

        internal override void call(Action<T, U, V> listener, object[] args)
        {
            listener((T)args[0], (U)args[1], (V)args[2]);
        }
    }
}
