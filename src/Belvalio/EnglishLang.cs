using System.Collections.Generic;
using System.Reflection;
using LitJson;
using UnityEngine;

namespace Belvalio
{
	/// <summary>
	/// The English language pack. Each member of ILang gives the text stored under its own name
	/// in the pack's key-to-text file (Resources/Lang/English), formatted with the member's
	/// arguments; Get gives the text of any key. A key with no text gives itself.
	/// </summary>
	public class EnglishLang : DispatchProxy
	{
		private readonly Dictionary<string, string> texts = new Dictionary<string, string>();

		public static ILang Load()
		{
			var lang = DispatchProxy.Create<ILang, EnglishLang>();
			var pack = (EnglishLang)(object)lang;
			var data = JsonMapper.ToObject(Resources.Load<TextAsset>("Lang/English").text);
			foreach (var key in data.Keys)
			{
				pack.texts[key] = (string)data[key];
			}
			return lang;
		}

		protected override object Invoke(MethodInfo method, object[] args)
		{
			var key = method.Name == "Get" ? (string)args[0] : method.Name.StartsWith("get_") ? method.Name.Substring(4) : method.Name;
			string text;
			if (key == null || !texts.TryGetValue(key, out text))
			{
				return key;
			}
			return method.Name == "Get" || args == null || args.Length == 0 ? text : string.Format(text, args);
		}
	}
}
