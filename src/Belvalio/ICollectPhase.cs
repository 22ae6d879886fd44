/*
 * A phase that adds only a collect delay as a float.
 */
namespace Belvalio
{
	public interface ICollectPhase : IPhase
	{
		float CollectDelay { get; }
	}
}
