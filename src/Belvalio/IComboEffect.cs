/*
 * An effect with a ComboEffectPlayable and a flag for ignoring timescale.
 */
namespace Belvalio
{
	public interface IComboEffect : IEffect
	{
		ComboEffectPlayable Playable { get; }
		bool IgnoreTimescale { get; }
	}
}
