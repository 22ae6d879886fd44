using strange.extensions.command.impl;
using strange.extensions.implicitBind.api;
using strange.extensions.injector.api;
using strange.extensions.injector.impl;
using strange.framework.api;

namespace strange.extensions.command.api
{
	/// <summary>
	/// Binding of a trigger to commands, run in parallel or in sequence.
	/// </summary>
	public interface ICommandBinding : IBinding
	{
		/// <summary>
		/// Designates the binding is to be valid for one trip on the event stream only.
		/// </summary>
		ICommandBinding Once();
		
		/// <summary>
		/// Indicator whether this bunding is to be valid once only
		/// </summary>
		/// <value><c>true</c> if is one off; otherwise, <c>false</c>.</value>
		bool isOneOff{get;set;}
		
		/// <summary>
		/// Designates that the Commands in this binding are to be run in parallel
		/// </summary>
		ICommandBinding InParallel();
		
		/// <summary>
		/// Designates that Commands in this binding are to be run in line in a 'thread'. subsequent Commands will wait for the completion of preceding ones before firing.
		/// If a chained Command fails, subsequent Commands will fail to launch.
		/// </summary>
		ICommandBinding InSequence();
		
		/// <summary>
		/// Designates the binding as 'Pooled'.
		/// </summary>
		ICommandBinding Pooled();

		/// <summary>
		/// Is this current command executing in sequence?
		/// </summary>
		/// <value><c>true</c> if is sequence; otherwise, <c>false</c>.</value>
		bool isSequence { get; set; }
		
		/// <summary>
		/// Is this a pooled binding? Meaning instances are expected to be reused.
		/// </summary>
		/// <value><c>true</c> if is pooled; otherwise, <c>false</c>.</value>
		bool isPooled { get; set; }

		
		/// <summary>
		/// Method to support the distinction about whether to use 'Bind<Foo>().To<Foo>()' or 'Bind(SomeEvent.WATCH_THIS).To<Foo>()'.
		/// It's a fluent interface method so will return the binding.
		/// </summary>
		ICommandBinding Bind<T>();
		
		/// <summary>
		/// Method to support the distinction about whether to use 'Bind<Foo>().To<Foo>()' or 'Bind(SomeEvent.WATCH_THIS).To<Foo>()'.
		/// It's a fluent interface method so will return the binding.
		/// </summary>
		ICommandBinding Bind (object key);
		
		/// <summary>
		/// General purpose method to support binding multiple desires to a single command.
		/// </summary>
		ICommandBinding To<T>();
		
		/// <summary>
		/// General purpose method to support binding multiple desires to a single command.
		/// </summary>
		ICommandBinding To(object o);

		/// <summary>
		/// Naming methods for the binding.
		/// </summary>
		ICommandBinding ToName<T>();

		ICommandBinding ToName(object o);

		ICommandBinding Named<T>();

		ICommandBinding Named(object o);
	}
}
