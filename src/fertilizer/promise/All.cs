using System.Collections.Generic;
using strange.extensions.promise.api;
using strange.extensions.promise.impl;

namespace fertilizer.promise {
	/// <summary>
	/// Fulfilled once every given promise is; fails with the first that fails.
	/// </summary>
	public class All : Promise {

		public All(params IPromise[] promises) : this((IEnumerable<IPromise>)promises) {
		}

		public All(IEnumerable<IPromise> promises) {
			var pending = new List<IPromise>(promises);
			var left = pending.Count;
			foreach (var promise in pending) {
				promise.Fail(ReportFail);
				promise.Then(() => {
					if (--left == 0) {
						Dispatch();
					}
				});
			}
			if (left == 0) {
				Dispatch();
			}
		}
	}
}
