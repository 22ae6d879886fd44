using System;
using strange.extensions.command.impl;
using strange.framework.api;

namespace strange.extensions.command.api
{
	/// <summary>
	/// Binds triggers to commands and runs them.
	/// </summary>
	public interface ICommandBinder : IBinder
	{
		/// <summary>
		/// Trigger a key that unlocks one or more Commands
		/// </summary>
		/// <param name="trigger">Command to execute</param>
		void ReactTo (object trigger);

		/// <summary>
		/// A context can react to a data object injected with the event rather than a dispatcherEvent
		/// </summary>
		/// <param name="trigger">Command to execute</param>
		/// <param name="data">Data object passed to the command</param>
		void ReactTo (object trigger, object data);
		
		/// <summary>
		/// Release a retained command
		/// </summary>
		/// <param name="command">Command.</param>
		void ReleaseCommand (ICommand command);
		
		/// <summary>
		/// Free the given command for garbage collection.
		/// </summary>
		/// <param name="key">Key.</param>
		void Stop (object key);
		
		/// <summary>
		/// Bind the class name of value.
		/// </summary>
		ICommandBinding Bind<T>();
		
		/// <summary>
		/// Bind an arbitrary value, almost always a dispatcherEvent.
		/// </summary>
		/// <param name="value">An Object to bind to a command.</param>
		ICommandBinding Bind(object value);
		
		/// <summary>
		/// Retrieve a binding by key
		/// </summary>
		ICommandBinding GetBinding<T>();
	}
}
