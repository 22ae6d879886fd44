/*
 * Static helpers for component-wise multiply and divide of Unity vectors, including mixed Vector2
 * and Vector3 pairs. Multiply scales a copy of its first argument, so neither input changes.
 * Divide builds a new vector and throws DivideByZeroException when any divisor component it uses
 * is zero.
 */
using System;
using UnityEngine;

namespace fertilizer.util {
	public static class Vector {
		
		[Obsolete("Use Vector2.Scale instead.")]
		public static Vector2 Multiply(Vector2 a, Vector2 b) {
			var result = a;
			result.Scale(b);
			return result;
		}
		
		[Obsolete("Use Vector2.Scale instead.")]
		public static Vector2 Multiply(Vector2 a, Vector3 b) {
			// b converts implicitly to Vector2, dropping z.
			var result = a;
			result.Scale(b);
			return result;
		}
		
		[Obsolete("Use Vector3.Scale instead.")]
		public static Vector3 Multiply(Vector3 a, Vector3 b) {
			var result = a;
			result.Scale(b);
			return result;
		}

		[Obsolete("Use Vector3.Scale instead.")]
		public static Vector3 Multiply(Vector3 a, Vector2 b) {
			// b widens to Vector3 with z = 0, so (1,2,3) scaled by (4,5) gives (4,10,0).
			var result = a;
			result.Scale(b);
			return result;
		}
		
		public static Vector2 Divide(Vector2 a, Vector2 b) {
			if (b.x == 0 || b.y == 0) {
				throw new DivideByZeroException();
			}
			return new Vector2(a.x / b.x,
				               a.y / b.y);
		}

		public static Vector2 Divide(Vector2 a, Vector3 b) {
			// Only x and y are checked, since z of b is never used.
			if (b.x == 0 || b.y == 0) {
				throw new DivideByZeroException();
			}
			return new Vector2(a.x / b.x,
			                   a.y / b.y);
		}

		public static Vector3 Divide(Vector3 a, Vector3 b) {
			if (b.x == 0 || b.y == 0 || b.z == 0) {
				throw new DivideByZeroException();
			}
			return new Vector3(a.x / b.x,
			                   a.y / b.y,
			                   a.z / b.z);
		}
	}
}
