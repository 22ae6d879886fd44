using fertilizer.unity;
using UnityEngine.Events;

namespace Belvalio
{
	/// <summary>
	/// Resuming restarts the game from its first scene, whose context starts afresh with the
	/// saved data; there is no network cache here to refresh.
	/// </summary>
	public class AppResumeController : IAppResumeController
	{
		public const string FirstScene = "Meta";

		private readonly UnityEvent preRestart = new UnityEvent();

		[Inject] public IUnityLevelLoader LevelLoader { get; set; }

		public UnityEvent PreRestart { get { return preRestart; } }

		public bool Active { get; set; }

		public void Resume(bool doRefresh)
		{
			Resume(doRefresh, false);
		}

		public void Resume(bool doRefresh, bool synchronizeSession)
		{
			preRestart.Invoke();
			LevelLoader.Load(FirstScene, false);
		}

		public bool HandleResume()
		{
			return false;
		}
	}
}
