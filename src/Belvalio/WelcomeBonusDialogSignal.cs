/*
 * Binds the generic welcome dialog signal and command to BonusLiveEvent and to the bonus dialog.
 */
using strange.extensions.command.impl;
using UnityEngine;

namespace Belvalio
{
	public class WelcomeBonusDialogSignal : WelcomeDialogSignal<BonusLiveEvent>
	{
	}


	public class WelcomeBonusDialogCommand : WelcomeDialogCommand<IWelcomeBonusDialog, BonusLiveEvent>
	{
		public WelcomeBonusDialogCommand(DialogOptions options, BonusLiveEvent bonusEvent, int period) : base(options, bonusEvent, period)
		{
		}
	}
}
