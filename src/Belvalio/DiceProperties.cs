/*
 * Holds one die's tuning for rolling, bouncing, locking, examining, aiming arrows, floating and
 * swaying while ready, and its sounds, and gives it read-only through IDiceProperties. The only
 * serialized field is the level-up effect, which the prefab fills in through the inspector. Every
 * other property has a private setter that nothing in this class assigns, so each reads as its
 * type's default: zero, false, null or a zeroed struct.
 */
using fertilizer;
using fertilizer.io;
using UnityEngine;

namespace Belvalio
{
	/// <summary>
	/// A die's tuning, a component of its prefab; the prefab sets the level-up effect, the rest
	/// keep their defaults.
	/// </summary>
	public class DiceProperties : MonoBehaviour, IDiceProperties
	{
		/// <summary>
		/// Serialized so that the prefab sets it; a prefab that leaves it empty makes LevelUpEffect
		/// return null.
		/// </summary>
		[SerializeField] private Effect levelUpEffect;

		public Range BounceForce { get; private set; }
		public LeanTweenType UpEasing { get; private set; }
		public LeanTweenType DownEasing { get; private set; }
		public float MoveRadius { get; private set; }
		public Range RotateAngle { get; private set; }
		public Range RotateSpeed { get; private set; }
		public Range LandingAngle { get; private set; }
		public float Bounciness { get; private set; }
		public float BounceTime { get; private set; }
		public Range Bounces { get; private set; }
		/// <summary>
		/// Unlike LevelUpEffect, no serialized field backs this property, so it reads as null.
		/// </summary>
		public IEffect LockingEffect { get; private set; }
		public IEffect LevelUpEffect { get { return levelUpEffect; } }
		public float LockDelay { get; private set; }
		public float UnlockDelay { get; private set; }
		public LeanTweenType LockEasing { get; private set; }
		public LeanTweenType UnlockEasing { get; private set; }
		public float LockDuration { get; private set; }
		public float LockAlpha { get; private set; }
		public float LockStartDistance { get; private set; }
		public float ExamineThreshold { get; private set; }
		public float ExamineRotateSpeed { get; private set; }
		public LeanTweenType ExamineEasing { get; private set; }
		public Color DimColor { get; private set; }
		public float ExamineDuration { get; private set; }
		public float ExaminationHeight { get; private set; }
		public float ArrowCurvature { get; private set; }
		public float ArrowSteepness { get; private set; }
		public int ArrowSmoothness { get; private set; }
		public float ArrowStartWidth { get; private set; }
		public float ArrowEndWidth { get; private set; }
		public Range ReadyHeight { get; private set; }
		public float ReadyDuration { get; private set; }
		public LeanTweenType ReadyEasing { get; private set; }
		public Vector3 ReadyAngle { get; private set; }
		public bool RandomReadyAngle { get; private set; }
		public Range ReadyFloatHeight { get; private set; }
		public Range ReadyFloatDuration { get; private set; }
		public LeanTweenType ReadyFloatEasing { get; private set; }
		public float ReadyLockedDuration { get; private set; }
		public LeanTweenType ReadyLockedEasing { get; private set; }
		public Range ReadySwayAngle { get; private set; }
		public Range ReadySwayAxis { get; private set; }
		public Range ReadySwayDuration { get; private set; }
		public LeanTweenType ReadySwayEasing { get; private set; }
		public AudioClip RollDice { get; private set; }
		public AudioClip LockDice { get; private set; }
		public AudioClip UnlockDice { get; private set; }

		/// <summary>
		/// DiceView.Load calls this only when its loadProperties flag is set and its Properties
		/// value is non-null.
		/// </summary>
		public void LoadResources(IResourceManager resourceManager)
		{
		}
	}
}
