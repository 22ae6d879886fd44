/*
 * Highlights dice through a returned IEnumerator, optionally with a delay for each die and a delay
 * afterwards.
 */
using UnityEngine;
using strange.extensions.mediation.api;
using fertilizer.unity;
using System.Collections;

namespace Belvalio
{
	public interface IDiceHighlighter
	{
		IEnumerator Highlight ();

		IEnumerator Highlight (float individualDelay, float delayAfter);
	}
}
