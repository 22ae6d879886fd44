/*
 * Runs a combo as an IEnumerator over a phase, a combo and an animated text, and reports CanCombo.
 */
using System.Collections;
using fertilizer.unity;
using UnityEngine;

namespace Belvalio
{
	public interface IComboExecutor : IExecutor
	{
		IEnumerator Execute(IComboPhase comboPhase, ICombo combo, IAnimatedText text);
		bool CanCombo { get; }
	}
}
