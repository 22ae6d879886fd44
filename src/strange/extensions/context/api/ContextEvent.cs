/*
 * The context START event and the context error types for a missing view or a missing mediation
 * binder.
 */
namespace strange.extensions.context.api
{
	public enum ContextEvent
	{
		START
	}

	public enum ContextExceptionType
	{
		NO_CONTEXT_VIEW,
		NO_MEDIATION_BINDER
	}
}
