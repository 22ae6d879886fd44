/*
 * Forwards every draw to UnityEngine.Random. SelectFrom picks an index with the integer Range,
 * whose upper bound is excluded.
 */
using System.Collections.Generic;
using System.Linq;

namespace fertilizer.util {
	/// <summary>
	/// Chance through the engine's random numbers.
	/// </summary>
	public class Randomizer : IRandomizer {

		public bool Hit(float probability) {
			// Value lies between 0 and 1 inclusive, so a probability of 0 never hits and 1 misses
			// only on exactly 1.
			return Value < probability;
		}

		public float Value {
			get { return UnityEngine.Random.value; }
		}

		public int Range(int min, int max) {
			return UnityEngine.Random.Range(min, max);
		}

		public float Range(float min, float max) {
			return UnityEngine.Random.Range(min, max);
		}

		public T SelectFrom<T>(IList<T> list) {
			return list[Range(0, list.Count)];
		}

		public T SelectFrom<T>(IEnumerable<T> items) {
			return SelectFrom(items.ToList());
		}
	}
}
