using System.Collections;
using UnityEngine;

namespace fertilizer.context {
	/// <summary>
	/// Runs the coroutines on a behaviour of the scene.
	/// </summary>
	public class CoroutineStarter : ICoroutineStarter {

		private readonly MonoBehaviour runner;

		public CoroutineStarter(MonoBehaviour runner) {
			this.runner = runner;
		}

		public object Start(IEnumerator routine) {
			return runner.StartCoroutine(routine);
		}

		public void Stop(object handle) {
			var coroutine = handle as Coroutine;
			if (coroutine != null) {
				runner.StopCoroutine(coroutine);
			}
		}
	}
}
