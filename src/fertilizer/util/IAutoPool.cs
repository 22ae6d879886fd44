/*
 * Typed pool contract built on IPool: Acquire hands out a T, and Return takes one back.
 */
namespace fertilizer.util {
	public interface IAutoPool<T> : IPool {
	
		T	Acquire();
		void	Return( T obj );
	}
}
