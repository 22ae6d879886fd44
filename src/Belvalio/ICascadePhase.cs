/*
 * A phase that adds only a sound effect, exposed as an IEffect.
 */
namespace Belvalio
{
	public interface ICascadePhase : IPhase
	{
		IEffect SoundEffect { get; }
	}
}
