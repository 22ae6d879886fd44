/*
 * Generic provider that returns executors of type E. It looks them up by an IExecutable key with
 * an optional name, or by a System.Type. Generic forms return a subtype X of E.
 */
using fertilizer;
using fertilizer.unity;
using strange.extensions.context.api;
using strange.extensions.mediation.api;
using strange.extensions.promise.api;
using UnityEngine;

namespace Belvalio
{
    public interface IExecutorProvider<E, T> where T : IExecutable
    {
        /// <summary>
        /// name defaults to null, so callers can omit it when they have no name.
        /// </summary>
        E Executor(T scriptableObject, object name = null);

        E Executor(System.Type type);

        X Executor<X>(T scriptableObject, object name = null) where X : E;

        X Executor<X>(System.Type type) where X : E;

        E Executor(System.Type type, object name);
    }
}
