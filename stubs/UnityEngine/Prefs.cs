// Stand-in for the Unity engine's PlayerPrefs, kept in Engine.PrefsFile (one key a line: key, type, value).
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Keeps prefs in memory, loaded once from Engine.PrefsFile on first use, and writes them only
	/// in Save, unlike Unity, which also saves on quit; with no file set, nothing persists.
	/// </summary>
	public static class PlayerPrefs
	{
		internal static Dictionary<string, object> data;

		static Dictionary<string, object> Data {
			get {
				if (data != null) return data;
				data = new Dictionary<string, object>();
				if (Engine.PrefsFile != null && File.Exists(Engine.PrefsFile))
					foreach (var line in File.ReadAllLines(Engine.PrefsFile)) {
						var p = line.Split('\t');
						if (p.Length != 3) continue;
						string v = Unesc(p[2]);
						data[Unesc(p[0])] = p[1] == "i" ? int.Parse(v, CultureInfo.InvariantCulture)
							: p[1] == "f" ? float.Parse(v, CultureInfo.InvariantCulture) : (object)v;
					}
				return data;
			}
		}

		public static int GetInt(string key) => GetInt(key, 0);
		public static int GetInt(string key, int defaultValue) => Data.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
		public static float GetFloat(string key, float defaultValue) => Data.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
		public static string GetString(string key) => GetString(key, "");
		public static string GetString(string key, string defaultValue) => Data.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
		public static void SetInt(string key, int value) => Data[key] = value;
		public static void SetFloat(string key, float value) => Data[key] = value;
		public static void SetString(string key, string value) => Data[key] = value ?? "";

		public static void Save()
		{
			if (Engine.PrefsFile == null) return;
			File.WriteAllLines(Engine.PrefsFile, Data.Select(kv => Esc(kv.Key) + "\t"
				+ (kv.Value is int ? "i" : kv.Value is float ? "f" : "s") + "\t"
				+ Esc(kv.Value is float f ? f.ToString("R", CultureInfo.InvariantCulture) : kv.Value.ToString())));
		}

		static string Esc(string s) => s.Replace("\\", "\\\\").Replace("\n", "\\n").Replace("\r", "\\r").Replace("\t", "\\t");
		static string Unesc(string s)
		{
			var b = new System.Text.StringBuilder();
			for (int i = 0; i < s.Length; i++) {
				if (s[i] != '\\' || i + 1 == s.Length) { b.Append(s[i]); continue; }
				char c = s[++i];
				b.Append(c == 'n' ? '\n' : c == 'r' ? '\r' : c == 't' ? '\t' : c);
			}
			return b.ToString();
		}
	}
}
