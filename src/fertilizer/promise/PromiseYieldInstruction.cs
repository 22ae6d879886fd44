using System;
using strange.extensions.promise.api;
using UnityEngine;

namespace fertilizer.promise {

	public class PromiseYieldInstruction : CustomYieldInstruction {
		private IBasePromise promise;

		public PromiseYieldInstruction (IBasePromise promise) {
			this.promise = promise;
		}

		public virtual bool resultAllowsBreak() {
			return true;
		}

		public override bool keepWaiting {
			get {
				// The coroutine waits while the promise is pending. A failed promise ends the wait;
				// a fulfilled one ends it once resultAllowsBreak holds too.
				return this.promise.State == PromiseState.Pending || (this.promise.State == PromiseState.Fulfilled && !resultAllowsBreak());
			}
		}
		
	}

	public class PromiseYieldInstruction<T> : PromiseYieldInstruction {

		private Func<T, bool> resultHandler;
		private T result;

		public PromiseYieldInstruction (IPromise<T> promiseWithArg, Func<T, bool> resultHandler) : base (promiseWithArg) {
			this.resultHandler = resultHandler;
			promiseWithArg.Then(r => result = r);
		}		

		/// <summary>
		/// While the handler returns false, the coroutine stays suspended and the check repeats
		/// each frame.
		/// </summary>
		public override bool resultAllowsBreak() {
			return this.resultHandler(result);
		}
	}

}
