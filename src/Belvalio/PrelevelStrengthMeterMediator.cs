/*
 * Feeds the prelevel strength meter. While the mediator is enabled, every dice change recomputes
 * the total attack and passes it to the view together with the selected level's force multiplier.
 */
using fertilizer.ads;
using strange.extensions.mediation.impl;
using fertilizer.analytics;
using fertilizer.sync;
using fertilizer.util;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Belvalio
{
	internal class PrelevelStrengthMeterMediator : EventMediator
	{
		[Inject]
		public IPrelevelStrengthMeter View { get; set; }

		[Inject]
		public IMetaRecorder MetaRecorder { get; set; }

		[Inject]
		public ISyncable<Player> Player { get; set; }

		[Inject]
		public IAvailableDice AvailableDice { get; set; }

		public override void OnEnabled()
		{
			Player.Data.DiceChange += UpdateStrength;
			UpdateStrength();
		}

		/// <summary>
		/// Unsubscribes so that a disabled meter no longer recomputes on dice changes.
		/// </summary>
		void OnDisable()
		{
			Player.Data.DiceChange -= UpdateStrength;
		}

		private void UpdateStrength()
		{
			float attack = 0f;
			foreach (var dice in Player.Data.Dice)
			{
				foreach (var handle in AvailableDice.DiceHandles)
				{
					// Only selected dice count. Their 1-based Level indexes the handle's
					// progression levels, so Level 1 reads entry 0.
					if (Are.Equal(dice.Type, handle.Name) && dice.Selected)
					{
						attack += handle.Prototype.Progression.Levels[dice.Level - 1].Attack;
					}
				}
			}

			// Always adds three common dice at their first-level attack on top of the selected
			// dice.
			attack += AvailableDice.CommonDiceHandle.Prototype.Progression.Levels[0].Attack*3;

			View.Set(attack, MetaRecorder.SelectedLevel.LevelMeta.ForceMultiplier);
		}
	}
}
