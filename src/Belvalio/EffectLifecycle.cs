using UnityEngine;

namespace Belvalio
{
	/// <summary>
	/// The points of an effect's playback that its listeners can wait for.
	/// </summary>
	public enum EffectLifecycle
	{
		Start,
		Complete
	}

	/// <summary>
	/// Something waiting for an effect's lifecycle point.
	/// </summary>
	public interface IWhenEffect
	{
	}

	/// <summary>
	/// Something waiting for an effect's lifecycle point, with a payload.
	/// </summary>
	public interface IWhenEffect<P>
	{
	}

	/// <summary>
	/// The objects an effect plays on.
	/// </summary>
	public class EffectTarget
	{
		public EffectTarget(params GameObject[] targets)
		{
			Targets = targets;
		}

		public GameObject[] Targets { get; private set; }
	}
}
