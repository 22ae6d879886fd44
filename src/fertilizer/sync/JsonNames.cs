/*
 * Converts objects to and from JSON text through LitJson's JsonData tree, walking the value
 * recursively. Primitives map directly, enums travel as their names, lists and arrays become JSON
 * arrays, and any other object becomes a JSON object of its public read-write properties. Reading
 * builds the target type with its parameterless constructor and fills only the properties whose
 * keys are present.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using LitJson;
using Pathfinding.Serialization.JsonFx;

namespace fertilizer.sync {
	/// <summary>
	/// Turns data objects into JSON and back: each public property that can be read and written
	/// is saved under its [JsonName], else under its own name.
	/// </summary>
	public static class JsonNames {

		public static string ToJson(object data) {
			return toData(data).ToJson();
		}

		public static T FromJson<T>(string json) {
			return (T)fromData(JsonMapper.ToObject(json), typeof(T));
		}

		/// <summary>
		/// Indexers are left out. A property marked [JsonName("s")] is stored under "s", and an
		/// unmarked Score is stored under "Score".
		/// </summary>
		private static IEnumerable<KeyValuePair<string, PropertyInfo>> members(Type type) {
			return type.GetProperties(BindingFlags.Instance | BindingFlags.Public)
				.Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0)
				.Select(p => {
					var name = (JsonName)p.GetCustomAttributes(typeof(JsonName), true).FirstOrDefault();
					return new KeyValuePair<string, PropertyInfo>(name != null ? name.Name : p.Name, p);
				});
		}

		private static JsonData toData(object value) {
			if (value == null) {
				return null;
			}
			if (value is string || value is bool || value is int || value is long || value is double) {
				return new JsonData(value);
			}
			if (value is float) {
				// A float is widened to double, so 1.5f is written as 1.5.
				return new JsonData((double)(float)value);
			}
			if (value is Enum) {
				return new JsonData(value.ToString());
			}
			var data = new JsonData();
			// Any IList, whether an array or a List<T>, is caught before the object case so it is
			// written as a JSON array.
			var list = value as IList;
			if (list != null) {
				data.SetJsonType(JsonType.Array);
				foreach (var item in list) {
					data.Add(toData(item));
				}
				return data;
			}
			data.SetJsonType(JsonType.Object);
			foreach (var member in members(value.GetType())) {
				data[member.Key] = toData(member.Value.GetValue(value, null));
			}
			return data;
		}

		private static object fromData(JsonData data, Type type) {
			if (data == null) {
				return null;
			}
			if (type == typeof(string)) {
				return (string)data;
			}
			if (type == typeof(bool)) {
				return (bool)data;
			}
			if (type == typeof(int)) {
				return (int)data;
			}
			if (type == typeof(long)) {
				// Both branches widen to long, so a small number that LitJson read as int still
				// comes back boxed as long.
				return data.IsInt ? (int)data : (long)data;
			}
			if (type == typeof(float) || type == typeof(double)) {
				// The number may have been read as int, long or double. All become double, and
				// then float when the target type is float.
				var number = data.IsDouble ? (double)data : data.IsLong ? (long)data : (int)data;
				return type == typeof(float) ? (object)(float)number : number;
			}
			if (type.IsEnum) {
				return Enum.Parse(type, (string)data);
			}
			if (typeof(IList).IsAssignableFrom(type)) {
				// For a list that is not an array, the item type is its first generic argument, as
				// int in List<int>.
				var itemType = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
				var items = new List<object>();
				for (var i = 0; i < data.Count; i++) {
					items.Add(fromData(data[i], itemType));
				}
				if (type.IsArray) {
					var array = Array.CreateInstance(itemType, items.Count);
					for (var i = 0; i < items.Count; i++) {
						array.SetValue(items[i], i);
					}
					return array;
				}
				// The list type needs a parameterless constructor, and the items are added in JSON
				// order.
				var list = (IList)Activator.CreateInstance(type);
				foreach (var item in items) {
					list.Add(item);
				}
				return list;
			}
			var value = Activator.CreateInstance(type);
			foreach (var member in members(type)) {
				// Keys that are absent from the JSON leave the property at whatever the
				// constructor gave it.
				if (data.ContainsKey(member.Key)) {
					member.Value.SetValue(value, fromData(data[member.Key], member.Value.PropertyType), null);
				}
			}
			return value;
		}
	}
}
