using System;
using System.Collections.Generic;
using System.Reflection;

namespace Tests
{
    /// <summary>
    /// What the battle would hand the game (its monsters, dice results, combos): an object of the
    /// interface whose members give the values it is made with, or what was last set.
    /// </summary>
    public class Fake : DispatchProxy
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static T Of<T>(params object[] namesAndValues)
        {
            var fake = Create<T, Fake>();
            for (var i = 0; i < namesAndValues.Length; i += 2)
            {
                ((Fake)(object)fake).values[(string)namesAndValues[i]] = namesAndValues[i + 1];
            }
            return fake;
        }

        protected override object Invoke(MethodInfo method, object[] args)
        {
            var name = method.Name.StartsWith("get_") || method.Name.StartsWith("set_") ? method.Name.Substring(4) : method.Name;
            if (method.Name.StartsWith("set_"))
            {
                values[name] = args[0];
                return null;
            }
            object value;
            if (values.TryGetValue(name, out value))
            {
                return value;
            }
            var type = method.ReturnType;
            return type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
        }
    }
}
