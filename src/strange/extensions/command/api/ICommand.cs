namespace strange.extensions.command.api
{
	/// <summary>
	/// Command run by the binder; retain keeps it alive until it is released.
	/// </summary>
	public interface ICommand {
		
		void Execute();

		/// <summary>
		/// Mark as a 'retained' (i.e. not to be released)
		/// </summary>
		void Retain();
		
		/// <summary>
		/// Destroy an prior retained command
		/// </summary>
		void Release();

		/// <summary>
		/// Alert completion as a failure
		/// </summary>
		void Fail();

		/// <summary>
		/// Cancel the command for cause
		/// </summary>
		void Cancel();

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="strange.extensions.command.api.ICommand"/> is clean.
		/// </summary>
		/// <value><c>true</c> if is clean; otherwise, <c>false</c>.</value>
		bool IsClean {get;set;}
		
		/// <summary>
		/// Indicator whether this instance is already retained.
		/// </summary>
		/// <value><c>true</c> if retain; otherwise, <c>false</c>.</value>
		bool retain { get; } //True if this command instance is already retained
		
		/// <summary>
		/// An interrupt to the thread of execution. If true, don't continue. Halt immediately.
		/// </summary>
		bool cancelled {get;set;}
		
		/// <summary>
		/// An optionally passed value to provide context to the command
		/// </summary>
		object data {get;set;}
		
		/// <summary>
		/// A sequential id linking this command to its siblings in the current thread
		/// </summary>
		int sequenceId {get;set;}
	}
}
