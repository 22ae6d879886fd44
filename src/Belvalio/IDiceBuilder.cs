/*
 * Builds dice views from a name, a Dice value or a handle, with level and evolution defaulting to
 * 1 and the cache used unless turned off, or from a handle or name with explicit faces; it also
 * creates the dice in use through a positioner, optionally from a given list with a default level,
 * and sets up face images for a die, given whether it is locked.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using fertilizer;
using UnityEngine.UI;

namespace Belvalio
{
	public interface IDiceBuilder
	{
		IDiceView Create (string dice, int level = 1, int evolution = 1, bool useCache = true);

		IDiceView Create (Dice dice, bool useCache = true);

		IDiceView Create (IDiceHandle diceHandle, int level = 1, int evolution = 1, bool useCache = true);

		System.Collections.Generic.ICollection<IDiceView> Dice { get; }

		List<IDiceView> CreateDiceInUse (IDicePositioner positioner);

		List<IDiceView> CreateDiceInUse (IDicePositioner positioner, List<Dice> dice, int defaultDiceLevel = 1);

		IDiceView Create (IDiceHandle diceHandle, List<IFace> faces);

		IDiceView Create (string dice, List<IFace> faces);

		void SetupFaces (IDiceView dice, Image[] faceImages, bool locked);
	}
}
