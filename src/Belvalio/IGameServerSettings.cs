/*
 * Supplies the game server URL as one read-only string.
 */
namespace Belvalio
{
    public interface IGameServerSettings
	{
		string GameServerUrl { get; }
	}

}
