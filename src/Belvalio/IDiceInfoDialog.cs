/*
 * A dialog opened directly with DiceInfo. It exposes evolve and level-up buttons, a return effect
 * and a tutorial hand position.
 */
using strange.extensions.promise.api;
using UnityEngine;
using UnityEngine.UI;

namespace Belvalio
{
	public interface IDiceInfoDialog : IDirectOpenDialog<DiceInfo>
	{
		UnityEngine.UI.Button EvolveButton { get; }
		UnityEngine.UI.Button LevelUp { get; }
		IEffect ReturnDice { get; }
		RectTransform TutorialHandPos { get; }

		/// <summary>
		/// Each Open method takes the die and its original parent and layer, and returns a string
		/// promise. OpenInfo also takes the original level.
		/// </summary>
		IPromise<string> OpenCraft(IDiceView dice, Transform originalParent, Layer originalLayer);
		IPromise<string> OpenClaim(IDiceView dice, Transform originalParent, Layer originalLayer);
		IPromise<string> OpenInfo(IDiceView dice, Transform originalParent, Layer originalLayer, int originalLevel);
	}
}
