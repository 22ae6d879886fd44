/*
 * Holds data of type T, dispatches it to registered listeners, and can be reset.
 */
using System;

namespace fertilizer.util
{
	public interface IDataProvider<T>
	{
		T Data { get; }

		void AddListener(Action<T> listener);

		void RemoveListener(Action<T> listener);

		void RemoveAllListeners();

		void Dispatch(T data);

		void Reset();
	}
}
