/*
 * Marks a reusable recipe that also exposes an effect for a skill indicator.
 */
using UnityEngine;
using fertilizer.io;
using strange.extensions.promise.api;

namespace Belvalio {
	public interface IDisableSkillRecipe : IReusableRecipe {
		IEffect SkillIndicatorEffect { get; }
	}
}
