using System;
using System.Collections.Generic;

namespace fertilizer.analytics {
	/// <summary>
	/// One event object of each type, made when first asked for.
	/// </summary>
	public class Analytics : IAnalytics {

		private readonly Dictionary<Type, IEvent> events = new Dictionary<Type, IEvent>();

		public T Get<T>() where T : IEvent, new() {
			IEvent analyticsEvent;
			if (!events.TryGetValue(typeof(T), out analyticsEvent)) {
				analyticsEvent = new T();
				events[typeof(T)] = analyticsEvent;
			}
			return (T)analyticsEvent;
		}
	}
}
