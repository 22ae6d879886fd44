using fertilizer.touch;
using strange.extensions.promise.api;
using UnityEngine;


namespace Belvalio
{
	/**
	 * Used to examine the dice longer than watching it
	 * during a hold.
	 *
	 * Use Blocked to when performing actions that requires
	 * examining the dice while dragging it around. The proper
	 * method to use is TryRelease.
	 */
	public interface IDiceExaminer : IOnTouchMove, IOnTouchEnd,
		IOnTouchMove<IDiceView>, IOnTouchBegin<IDiceView>, IOnTouchHold<IDiceView>, IOnTouchEnd<IDiceView>, ITouchCallback<IDiceView>
	{
		/// <summary>
		/// Needs a call every frame with that frame's elapsed time.
		/// </summary>
		void Update(float deltaTime);
		
		bool Blocked { get; set; }
	        /// <summary>
	        /// Examine and Release return promises, so follow-up work chains on their completion.
	        /// </summary>
	        IPromise Examine(IDiceView dice);
		IPromise Release();
		IPlayerSkillExecutor SkillExecutor { get; }
		
	}
}
