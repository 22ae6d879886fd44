/*
 * Server endpoint given as a resource string plus a version string; IGameServer calls accept it.
 */
namespace Belvalio
{
    public interface IEndpoint
    {
        string Resource { get; }
        string Version { get; }
    }
}
