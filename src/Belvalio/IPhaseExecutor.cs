/*
 * Executor that is itself executable. Start returns an IEnumerator, so it can drive a Unity
 * coroutine, and Intercept returns a bool.
 */
using System.Collections;
using fertilizer.io;
using fertilizer.unity;

namespace Belvalio
{
    public interface IPhaseExecutor : IExecutor, IExecutable
    {
        bool Intercept ();
        IEnumerator Start();
        void OnLevelStart();
    }
}
