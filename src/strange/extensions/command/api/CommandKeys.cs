/*
 * Key values for command binding; COMMAND_POOL is the only one.
 */
namespace strange.extensions.command.api
{
	public enum CommandKeys{
		COMMAND_POOL
	}
}
