using fertilizer;
using System.Collections.Generic;
using strange.extensions.promise.api;
using UnityEngine.Events;

namespace Belvalio
{
		/// <summary>
		/// Manages "Live Events", which influence ingame economy, maximum level limits etc.
		/// </summary>
		public interface ILiveEventService
		{
			/// <summary>
			/// StartedEvents holds the events already running; Scheduled holds executors still
			/// waiting.
			/// </summary>
			List<UniqueLiveEvent> StartedEvents { get; }

			List<ILiveEventExecutor> Scheduled { get; }

			/// <summary>
			/// The int passed to OnEvent is the event's period.
			/// </summary>
			UnityEvent<ILiveEventExecutor, int> OnEvent { get; }

			/// <summary>
			/// True when the player's progress meets the event's requirements.
			/// </summary>
			bool ProgressRequirement(ILiveEvent liveEvent);

			/// <summary>
			/// Called when new available event is started
			/// </summary>
			IPromise Available { get; }

			void Start();
		}
}
