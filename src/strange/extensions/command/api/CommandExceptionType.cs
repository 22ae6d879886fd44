/*
 * Categories of command errors: execute override, null binding, bad constructor.
 */
namespace strange.extensions.command.api
{
	public enum CommandExceptionType{
		EXECUTE_OVERRIDE,
		NULL_BINDING,
		BAD_CONSTRUCTOR
	}
}
