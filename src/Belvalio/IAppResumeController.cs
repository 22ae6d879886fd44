using UnityEngine.Events;

namespace Belvalio
{
	/**
	 * Since Unity will relaunch the app when starting after
	 * being in the background, we need a way to clear network cache,
	 * game data, etc. 
	 */
	public interface IAppResumeController
	{
		/*
		 * Return what will be executed before restarting.
		 */
		UnityEvent PreRestart { get; }
		
		/**
	     * Force resume the app.
	     */
	    void Resume(bool doRefresh);
	    
	    /**
	     * Force resume the app.
	     */
	    void Resume(bool doRefresh, bool synchronizeSession);

		/**
		 * Handle a resume, refreshes the network cache if the paused
		 * time as been long enough.
		 */
		bool HandleResume();

		/**
		 * True if the application is active to handle resumption.
		 */
		bool Active { get; set; }
	}
}
