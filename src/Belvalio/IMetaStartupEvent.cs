/*
 * Startup event run through an IEnumerator, exposing a Ready flag and a Done promise.
 */
using System.Collections;
using strange.extensions.promise.api;

namespace Belvalio
{
    public interface IMetaStartupEvent
    {
        IEnumerator DoMetaStart();

        bool Ready { get; }

        IPromise Done { get; }
    }
}
