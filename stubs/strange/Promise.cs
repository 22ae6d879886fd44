// Stand-in for StrangeIoC's promises (strange.extensions.promise), written from its callers:
// Then runs at Dispatch, or at once when the promise is already fulfilled; ReportFail fails it
// and runs its Fail handlers instead.
using System;
using System.Collections.Generic;
using strange.extensions.promise.api;

namespace strange.extensions.promise.api
{
    public enum PromiseState
    {
        Pending,
        Failed,
        Fulfilled
    }

    public interface IBasePromise
    {
        PromiseState State { get; }
        void ReportFail(Exception ex);
        IBasePromise Fail(Action<Exception> listener);
    }

    public interface IPromise : IBasePromise
    {
        void Dispatch();
        IPromise Then(Action action);
    }

    public interface IPromise<T> : IBasePromise
    {
        void Dispatch(T t);
        IPromise<T> Then(Action<T> action);
    }
}

namespace strange.extensions.promise.impl
{
    public abstract class BasePromise : IBasePromise
    {
        private readonly List<Action<Exception>> failListeners = new List<Action<Exception>>();
        private Exception exception;

        public PromiseState State { get; private set; }

        public void ReportFail(Exception ex)
        {
            if (State != PromiseState.Pending)
            {
                return;
            }
            State = PromiseState.Failed;
            exception = ex;
            foreach (var listener in failListeners.ToArray())
            {
                listener(ex);
            }
            failListeners.Clear();
        }

        public IBasePromise Fail(Action<Exception> listener)
        {
            if (State == PromiseState.Failed)
            {
                listener(exception);
            }
            else if (State == PromiseState.Pending)
            {
                failListeners.Add(listener);
            }
            return this;
        }

        /// <summary>Fulfils a pending promise; false when it was settled already.</summary>
        protected bool fulfil()
        {
            if (State != PromiseState.Pending)
            {
                return false;
            }
            State = PromiseState.Fulfilled;
            failListeners.Clear();
            return true;
        }
    }

    public class Promise : BasePromise, IPromise
    {
        private readonly List<Action> listeners = new List<Action>();

        public void Dispatch()
        {
            if (!fulfil())
            {
                return;
            }
            var ready = listeners.ToArray();
            listeners.Clear();
            foreach (var listener in ready)
            {
                listener();
            }
        }

        public IPromise Then(Action action)
        {
            if (State == PromiseState.Fulfilled)
            {
                action();
            }
            else if (State == PromiseState.Pending)
            {
                listeners.Add(action);
            }
            return this;
        }
    }

    public class Promise<T> : BasePromise, IPromise<T>
    {
        private readonly List<Action<T>> listeners = new List<Action<T>>();
        private T result;

        public void Dispatch(T t)
        {
            if (!fulfil())
            {
                return;
            }
            result = t;
            var ready = listeners.ToArray();
            listeners.Clear();
            foreach (var listener in ready)
            {
                listener(t);
            }
        }

        public IPromise<T> Then(Action<T> action)
        {
            if (State == PromiseState.Fulfilled)
            {
                action(result);
            }
            else if (State == PromiseState.Pending)
            {
                listeners.Add(action);
            }
            return this;
        }
    }
}
