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
				// The || short-circuits, so resultAllowsBreak runs only after the promise is
				// fulfilled, and the coroutine waits until both hold.
				return this.promise.State != PromiseState.Fulfilled || !resultAllowsBreak();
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
