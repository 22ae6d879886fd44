/*
 * Marks a method with an integer priority, kept in the read-only priority field.
 */
using System;

namespace fertilizer
{
	[AttributeUsage(AttributeTargets.Method)]
	public class PreprocessBuildAttribute : Attribute
	{
		public readonly int priority;

		public PreprocessBuildAttribute(int priority)
		{
			this.priority = priority;
		}
	}
}
