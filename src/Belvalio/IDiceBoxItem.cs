using fertilizer.unity;
using strange.extensions.mediation.api;
using UnityEngine;
using UnityEngine.UI;

namespace Belvalio
{
	/// <summary>
	/// Dice box slot that shows one die, its level, shards and buttons.
	/// </summary>
	public interface IDiceBoxItem : IComponent, IView
	{
		/// <summary>
		/// The dice held in this item
		/// </summary>
		/// <value>The dice.</value>
		IDiceView Dice { get; }

		/// <summary>
		/// Visually the name text assigned to this item
		/// </summary>
		/// <value>The name of the dice.</value>
		Text DiceName { get; }

		/// <summary>
		/// Visually the level text property assigned to this item
		/// </summary>
		/// <value>The level.</value>
		Text Level { get; }

		/// <summary>
		/// Level text background which reveals rainbow effect
		/// </summary>
		/// <value>The level background.</value>
		Image LevelBackground { get; }

		/// <summary>
		/// The actual 3d prefab which is instanced
		/// </summary>
		/// <value>The dice object.</value>
		GameObject DiceObject { get; }

		/// <summary>
		/// Holds one image which is always active and displayed behind dice
		/// </summary>
		/// <value>The empty.</value>
		Image Empty { get; }

		/// <summary>
		/// A flag which informs the dicebox item whether dice is held in a locked or unlocked state.
		/// Used to decide whether level indicator appears and what colors the element/elements are tinted
		/// </summary>
		/// <value><c>true</c> if locked; otherwise, <c>false</c>.</value>
		bool Locked { get; set; }

		/// <summary>
		/// Returns the die to its first scale.
		/// </summary>
		void ScaleOriginal ();

		/// <summary>
		/// A RectTransform into which the dice is centered
		/// </summary>
		/// <value>The dice position.</value>
		RectTransform DicePosition { get; }

		/// <summary>
		/// unlocked sets the locked state; reparent moves the die under this item.
		/// </summary>
		void AddDice (IDiceView dice, bool unlocked, bool reparent);

		/// <summary>
		/// Redraws the item from its current die.
		/// </summary>
		void Refresh ();

		/// <summary>
		/// A dice has a specific element which is a property of the given prefab
		/// </summary>
		/// <value>The element.</value>
		ElementType Element { get; }

		/// <summary>
		/// Changes the behavioural mode from whether clicking select will select or upgrade dice
		/// </summary>
		/// <value>The mode.</value>
		DiceBoxMode Mode { get; set; }

		Button SelectButton { get; }

		Button InfoButton { get; }

		Button CraftButton { get; }

		/// <summary>
		/// diceInUse tells whether the die is already in use.
		/// </summary>
		void SetSelectMode (bool diceInUse);

		/// <summary>
		/// currentDice picks the background for the die in play.
		/// </summary>
		void SetBackground (bool currentDice);

		/// <summary>
		/// Redraws the level indicator, which shows only when the die is unlocked.
		/// </summary>
		void RefreshLevel (bool unlocked);

		/// <summary>
		/// Sets the shard target used by the shard display.
		/// </summary>
		void SetMaxShards (int max);

		void SetShards (int amount);

		Image[] FaceImages { get; }

		/// <summary>
		/// Current shard count shown by the item.
		/// </summary>
		int Shards { get; }
	}
}
