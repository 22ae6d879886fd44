// Stand-in for StrangeIoC's framework API (strange.framework.api), written from its callers:
// the binder and binding contracts that the vendored command API extends.
namespace strange.framework.api
{
    public interface IBinder
    {
        void Unbind(object key);
    }

    public interface IBinding
    {
        object key { get; }
        object name { get; }
    }
}
