/*
 * Builds dice for an endless level from the run's DiceInUse list, which the endless button
 * mediator fills when a run starts.
 */
using fertilizer.sync;
using System.Collections.Generic;

namespace Belvalio {
	public class EndlessLevelDiceBuilder : DiceBuilder {
		public EndlessLevelDiceBuilder(IAvailableDice availableDice, IFaceSettings faceSettings, ISyncable<Player> player) : base(availableDice, faceSettings, player) {
		}

		protected override List<Dice> SelectedDice {
			get { return player.Data.EndlessLevel.DiceInUse; }
		}
	}
}
