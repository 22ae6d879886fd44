/*
 * Minimal pool: add objects, get or try-get one, count free instances, clear.
 */
namespace fertilizer.util {
	public interface ISimplePool<T> {

		int FreeInstances { get; }

		int Add(T obj);

		T Get();

		bool TryGet(out T instance);

		void Clear();
	}
}
