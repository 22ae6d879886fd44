/*
 * An internal value type that pairs a monster view with an integer increase.
 */
using fertilizer;
using UnityEngine;

namespace Belvalio
{
	internal struct HeckleData
	{
		public IMonsterView monster;
		public int increase;
	}
}
