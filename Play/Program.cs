using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

namespace Play
{
	// Starts the game as the device would and reads the player's taps, one a line:
	//   <object> <method> [arg]   a tap: the message an NGUI button sends to the object
	//   wait <seconds>            game time passes
	//   show [object]             what the screen shows, or one object's state
	//   hit <object> <object>     the physics engine reports a collision
	//   key <KeyCode>             a key is released (Escape is Android's back key)
	//   quit                      saves and ends (so does the end of input)
	public static class Program
	{
		/// <summary>
		/// Arguments are read in pairs. An unknown flag is skipped with its value, and a last
		/// unpaired argument is ignored.
		/// </summary>
		public static int Main(string[] args)
		{
			string prefs = "blockamok-prefs.txt", ping = "127.0.0.1";
			for (int i = 0; i + 1 < args.Length; i += 2)
				if (args[i] == "--prefs") prefs = args[i + 1];
				else if (args[i] == "--ping") ping = args[i + 1];
			Console.Write(Start(prefs, ping));
			string line;
			// The end of input ends the session as quit does.
			while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
				Console.Write(Run(line));
			Engine.Quit();
			return 0;
		}

		/// <summary>
		/// How many Engine.Log entries are already printed. Start resets it along with the engine.
		/// </summary>
		static int logged;

		// Starts from scene 0 (the loading screen) with the saved game in the given file; answers what the screen shows.
		public static string Start(string prefsFile, string pingAddress)
		{
			Engine.Reset();
			logged = 0;
			Engine.PrefsFile = prefsFile;
			Scenes.Register(pingAddress);
			Engine.LoadScene(0);
			return Show(null) + NewLog();
		}

		// Carries out one typed command; answers what it printed.
		public static string Run(string line)
		{
			// At most three parts, so the last one, an argument or object name, may hold spaces.
			// wait reads its number in the invariant culture, so 0.5 works under any locale. key,
			// hit and a tap each run one frame so their effects show.
			string[] w = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
			StringBuilder o = new StringBuilder();
			if (w.Length == 0) return "";
			else if (w[0] == "wait" && w.Length > 1 && float.TryParse(w[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float seconds)) Engine.Run(seconds);
			else if (w[0] == "show") o.Append(Show(w.Length > 1 ? string.Join(" ", w.Skip(1)) : null));
			else if (w[0] == "key" && w.Length > 1 && Enum.TryParse(w[1], out KeyCode key)) { Engine.PressKey(key); Engine.Frame(); }
			else if (w[0] == "hit" && w.Length == 3 && Find(w[1]) is GameObject a && Find(w[2]) is GameObject b) { Engine.Collide(a, b); Engine.Frame(); }
			else if (w.Length >= 2 && Find(w[0]) is GameObject target && Tap(target, w[1], w.Length > 2 ? w[2] : null)) Engine.Frame();
			else o.AppendLine("unknown: " + line);
			return o.Append(NewLog()).ToString();
		}

		// What the game logged since the last command, each message once.
		static string NewLog()
		{
			StringBuilder o = new StringBuilder();
			// GroupBy keeps first-appearance order, so a message logged 3 times prints once with
			// "(3 times)".
			foreach (var g in Engine.Log.Skip(logged).GroupBy(l => l))
				o.AppendLine("log: " + g.Key + (g.Count() > 1 ? " (" + g.Count() + " times)" : ""));
			logged = Engine.Log.Count;
			return o.ToString();
		}

		// An object by name, the active ones first; "name#n" is the n-th of several copies.
		public static GameObject Find(string name)
		{
			int n = 1, i = name.LastIndexOf('#');
			// A # at position 0 stays part of the name, and a non-numeric suffix leaves the whole
			// name. "Button#2" is the second Button, with active ones counted first.
			if (i > 0 && int.TryParse(name.Substring(i + 1), out n)) name = name.Substring(0, i);
			return Engine.Objects.Where(o => o.name == name).OrderBy(o => o.activeInHierarchy ? 0 : 1).Skip(n - 1).FirstOrDefault();
		}

		// What an NGUI button does: sends the method name, with its argument in the type the method takes; false when the
		// argument can't be read as that type.
		static bool Tap(GameObject go, string method, string arg)
		{
			// With no argument a missing method is silent, yet the tap still counts.
			if (arg == null) { go.SendMessage(method, null, SendMessageOptions.DontRequireReceiver); return true; }
			// The first component with a one-parameter method of that name, public or not, sets
			// the type. With none, the argument goes as a string.
			MethodInfo m = go.GetComponents<MonoBehaviour>().Select(c => c.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
				.FirstOrDefault(x => x != null && x.GetParameters().Length == 1);
			Type t = m == null ? typeof(string) : m.GetParameters()[0].ParameterType;
			object value;
			// Enums are read by name or number, and other types in the invariant culture, e.g. 1.5
			// as a float.
			try { value = t.IsEnum ? Enum.Parse(t, arg) : Convert.ChangeType(arg, t, System.Globalization.CultureInfo.InvariantCulture); }
			catch (Exception e) when (e is FormatException || e is ArgumentException || e is InvalidCastException || e is OverflowException) { return false; }
			go.SendMessage(method, value, SendMessageOptions.DontRequireReceiver);
			return true;
		}

		// The screen: the label texts of the active objects; or one object's state.
		public static string Show(string name)
		{
			StringBuilder o = new StringBuilder();
			if (name == null)
			{
				o.AppendLine("-- scene " + Application.loadedLevel + " --");
				foreach (GameObject go in Engine.Objects.Where(x => x.activeInHierarchy))
					foreach (UILabel l in go.GetComponents<UILabel>())
						if (!string.IsNullOrEmpty(l.text))
							o.AppendLine(go.name + ": " + l.text);
				return o.ToString();
			}
			GameObject g = Find(name);
			if (g == null) return "no object " + name + "\n";
			o.AppendLine(g.name + (g.activeInHierarchy ? " (active)" : " (inactive)"));
			foreach (Component c in g.GetComponents<Component>())
			{
				o.AppendLine("  " + c.GetType().Name);
				// Only public fields of primitive, enum or string type are listed. Static ones are
				// read with no instance.
				foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static))
					if (f.FieldType.IsPrimitive || f.FieldType.IsEnum || f.FieldType == typeof(string))
						o.AppendLine("    " + f.Name + " = " + f.GetValue(f.IsStatic ? null : c));
			}
			return o.ToString();
		}
	}
}
