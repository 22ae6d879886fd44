/*
 * Executable startup step with a settable Block flag and a Completed promise.
 */
using strange.extensions.promise.api;

namespace Belvalio
{
    public interface IMetaStartup
    {
        void Execute();
        bool Block { get; set; }
        IPromise Completed { get; }
    }
}
