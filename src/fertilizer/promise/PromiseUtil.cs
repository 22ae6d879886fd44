using System;
using strange.extensions.promise.api;
using strange.extensions.promise.impl;

namespace fertilizer.promise {
	/// <summary>
	/// Ready promises and chaining: ThenP waits for the promise that its step returns, so steps
	/// run one after another; a failure anywhere fails the chained promise.
	/// </summary>
	public static class PromiseUtil {

		public static IPromise Success() {
			var promise = new Promise();
			promise.Dispatch();
			return promise;
		}

		public static IPromise ThenP(this IPromise promise, Func<IPromise> next) {
			var chained = new Promise();
			promise.Fail(chained.ReportFail);
			promise.Then(() => {
				var step = next();
				step.Fail(chained.ReportFail);
				step.Then(chained.Dispatch);
			});
			return chained;
		}

		public static IPromise<U> ThenP<T, U>(this IPromise<T> promise, Func<T, IPromise<U>> next) {
			var chained = new Promise<U>();
			promise.Fail(chained.ReportFail);
			promise.Then(result => {
				var step = next(result);
				step.Fail(chained.ReportFail);
				step.Then(chained.Dispatch);
			});
			return chained;
		}
	}
}
