/*
 * A switch for command pooling and access to a typed Pool for each T.
 */
using strange.extensions.command.impl;

namespace strange.extensions.command.api
{
	public interface IPooledCommandBinder
	{
		strange.extensions.pool.impl.Pool<T> GetPool<T>();
		bool usePooling {get; set;}
	}
}
