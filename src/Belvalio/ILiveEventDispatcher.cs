/*
 * Dispatches one live event executor and returns a promise of a string.
 */
using strange.extensions.promise.api;

namespace Belvalio
{
    public interface ILiveEventDispatcher
    {
        IPromise<string> Dispatch(ILiveEventExecutor liveEvent);
    }
}
