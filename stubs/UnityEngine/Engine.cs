// Stand-in for the Unity engine's player loop (scenes, life cycle, coroutines, invokes) and its static services (Time, Application, Input, Screen, Debug).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static string PrefsFile;
		public static bool Verbose;
		public static List<string> Log { get; } = new List<string>();
		public static IEnumerable<GameObject> Objects => all.ToArray();

		internal static readonly List<GameObject> all = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<MonoBehaviour> pendingStart = new List<MonoBehaviour>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<Pending> invokes = new List<Pending>();
		internal static readonly List<Object> pendingDestroy = new List<Object>();
		internal static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();
		internal static readonly HashSet<KeyCode> keysPressed = new HashSet<KeyCode>(), keysUp = new HashSet<KeyCode>();
		static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
		static readonly Dictionary<string, GameObject> placeholders = new Dictionary<string, GameObject>();
		static List<Component> built;
		// Objects that a scene build makes stand for the scene file's objects, whose engine and NGUI parts are not here: they answer as placeholders.
		internal static bool building => built != null;
		static int pendingLoad = -1;
		static AsyncOperation pendingOp;
		internal static int frameCount;

		internal class Pending { public MonoBehaviour mb; public string name; public float due, rate; public bool repeat; }

		public static void RegisterScene(int index, Action build) => scenes[index] = build;
		public static void RegisterResource(string path, Object asset) => resources[path] = asset;
		public static void PressKey(KeyCode key) => keysPressed.Add(key);
		public static void Run(float seconds) { int n = Math.Max(1, (int)Math.Round(seconds * 30)); for (int i = 0; i < n; i++) Frame(); }

		public static void Quit()
		{
			foreach (var mb in behaviours.Where(mb => mb.awoken && mb.enabled && mb.go.activeInHierarchy).ToList()) CallLife(mb, OnApplicationPause, true);
			PlayerPrefs.Save();
		}

		public static void Reset()
		{
			foreach (var g in all.Where(g => g.transform.parent == null).ToList()) DestroyNow(g);
			all.Clear(); behaviours.Clear(); pendingStart.Clear(); coroutines.Clear(); invokes.Clear(); pendingDestroy.Clear();
			resources.Clear(); keysPressed.Clear(); keysUp.Clear(); placeholders.Clear(); Log.Clear();
			pendingLoad = -1; pendingOp = null; built = null; frameCount = 0;
			Time.time = Time.deltaTime = Time.levelStart = 0; Time.timeScale = 1;
			Application.loadedLevel = 0;
			PlayerPrefs.data = null;
		}

		public static void LoadScene(int index)
		{
			if (!scenes.TryGetValue(index, out var build)) { Write("Level " + index + " is not registered"); return; }
			foreach (var g in all.Where(g => g.transform.parent == null && !g.keep).ToList()) DestroyNow(g);
			Application.loadedLevel = index;
			Time.levelStart = Time.time;
			placeholders.Clear();
			built = new List<Component>();
			try { build(); } catch (Exception e) { LogException(e); }
			foreach (var c in built.ToList()) FillSerializedFields(c);
			var made = built;
			built = null;
			foreach (var c in made) c.held = false;
			foreach (var c in made) if (c is MonoBehaviour mb && !mb.destroyed && mb.go.activeInHierarchy) Activate(mb);
		}

		public static void FillSerializedFields(Component c)
		{
			for (Type t = c.GetType(); t != typeof(Component) && t != null; t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if (!Serialized(f) || f.GetValue(c) != null) continue;
					Type ft = f.FieldType;
					object v = null;
					if (ft == typeof(string)) v = "";
					else if (ft.IsArray) v = Array.CreateInstance(ft.GetElementType(), 0);
					else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) v = Activator.CreateInstance(ft);
					else if (ft.Assembly != typeof(Engine).Assembly) continue;
					else if (ft == typeof(GameObject)) v = Placeholder(f.Name);
					else if (typeof(Component).IsAssignableFrom(ft)) {
						Type ct = Concrete(ft);
						if (ct == null) continue;
						var g = Placeholder(f.Name);
						v = g.components.FirstOrDefault(ft.IsInstanceOfType) ?? g.AddComponent(ct);
					}
					else if (typeof(Object).IsAssignableFrom(ft) && !ft.IsAbstract) { var o = (Object)Activator.CreateInstance(ft, true); o.name = f.Name; v = o; }
					if (v != null) f.SetValue(c, v);
				}
		}

		static bool Serialized(FieldInfo f) => !f.IsStatic && !f.IsInitOnly && !f.IsLiteral && !f.IsDefined(typeof(NonSerializedAttribute))
			&& (f.IsPublic || f.IsDefined(typeof(SerializeField)));

		static GameObject Placeholder(string name)
		{
			if (!placeholders.TryGetValue(name, out var g) || g == null) placeholders[name] = g = new GameObject(name) { placeholder = true };
			return g;
		}

		internal static Type Concrete(Type t)
		{
			if (t == typeof(Collider)) return typeof(BoxCollider);
			if (t == typeof(Renderer)) return typeof(MeshRenderer);
			if (t == typeof(Component)) return typeof(Transform);
			return t.IsAbstract || t == typeof(Behaviour) || t == typeof(MonoBehaviour) ? null : t;
		}

		static readonly Dictionary<string, Type> typeByName = new Dictionary<string, Type>();
		internal static Type FindComponentType(string name)
		{
			if (!typeByName.TryGetValue(name, out var t))
				typeByName[name] = t = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(x => x != null).ToArray(); } })
					.Where(x => typeof(Component).IsAssignableFrom(x) && (x.Name == name || x.FullName == name))
					.OrderBy(x => x.Assembly == typeof(Engine).Assembly ? 0 : 1).FirstOrDefault();
			return t;
		}

		// Frame loop
		public static void Frame()
		{
			frameCount++;
			keysUp.Clear(); keysUp.UnionWith(keysPressed); keysPressed.Clear();
			// Each frame advances exactly 1/30 second scaled by timeScale, so at timeScale 1 one
			// second takes 30 frames; Unity measures the real time the frame took.
			Time.deltaTime = Time.timeScale / 30f;
			Time.time += Time.deltaTime;
			foreach (var mb in pendingStart.ToList()) {
				if (mb.destroyed) { pendingStart.Remove(mb); continue; }
				if (!mb.enabled || !mb.go.activeInHierarchy) continue;
				pendingStart.Remove(mb);
				mb.started = true;
				var m = Methods(mb.GetType())[Start];
				if (m != null && Call(mb, m, null) is IEnumerator e) StartCoroutine(mb, e, null);
			}
			// FixedUpdate runs at most once per frame, just before Update; Unity runs it zero or
			// more times per frame on its own fixed step.
			if (Time.timeScale > 0) Each(FixedUpdate);
			Each(Update);
			foreach (var p in invokes.ToList()) {
				if (p.due > Time.time || !invokes.Contains(p)) continue;
				if (p.repeat && p.rate > 0) p.due += p.rate; else invokes.Remove(p);
				var m = FindMethod(p.mb.GetType(), p.name, 0);
				if (m == null) Write("Trying to Invoke method: " + p.mb.GetType().Name + "." + p.name + " couldn't be called.");
				else Call(p.mb, m, null);
			}
			foreach (var c in coroutines.ToList()) {
				if (c.done || c.frame == frameCount) continue;
				if (c.owner.destroyed || !c.owner.go.activeInHierarchy) { c.done = true; continue; }
				if (Ready(c)) Step(c);
			}
			coroutines.RemoveAll(c => c.done);
			Each(LateUpdate);
			if (pendingLoad >= 0) {
				int i = pendingLoad; var op = pendingOp;
				pendingLoad = -1; pendingOp = null;
				LoadScene(i);
				if (op != null) op.done = true;
			}
			foreach (var o in pendingDestroy.ToList()) DestroyNow(o);
			pendingDestroy.Clear();
		}

		static void Each(int life) { foreach (var mb in behaviours.ToList()) if (!mb.destroyed && mb.started && mb.enabled && mb.go.activeInHierarchy) CallLife(mb, life); }

		internal static void LoadLater(int index, AsyncOperation op) { pendingLoad = index; pendingOp = op; }

		// Objects
		internal static void Attach(GameObject g, Component c, bool activate)
		{
			c.go = g;
			g.components.Add(c);
			if (c is MonoBehaviour mb) behaviours.Add(mb);
			if (built != null) { built.Add(c); c.held = true; }
			else if (activate && c is MonoBehaviour b && g.activeInHierarchy) Activate(b);
		}

		internal static void Activate(MonoBehaviour mb)
		{
			if (mb.held || mb.destroyed) return;
			if (!mb.awoken) {
				mb.awoken = true;
				pendingStart.Add(mb);
				CallLife(mb, Awake);
			}
			if (mb.enabled && !mb.destroyed && mb.go.activeInHierarchy) CallLife(mb, OnEnable);
		}

		internal static void ActiveChanged(GameObject g, bool on)
		{
			if (on) ActivateTree(g);
			else {
				DeactivateTree(g, true);
				foreach (var c in coroutines) if (c.owner.destroyed || !c.owner.go.activeInHierarchy) c.done = true;
			}
		}
		static void ActivateTree(GameObject g)
		{
			if (!g.activeSelf) return;
			foreach (var mb in g.components.OfType<MonoBehaviour>().ToList()) Activate(mb);
			foreach (var t in g.transform.children.ToList()) ActivateTree(t.gameObject);
		}
		static void DeactivateTree(GameObject g, bool top)
		{
			if (!top && !g.activeSelf) return;
			foreach (var mb in g.components.OfType<MonoBehaviour>().ToList()) if (mb.awoken && mb.enabled) CallLife(mb, OnDisable);
			foreach (var t in g.transform.children.ToList()) DeactivateTree(t.gameObject, false);
		}

		internal static void Destroy(Object o)
		{
			if ((object)o != null && !pendingDestroy.Contains(o)) pendingDestroy.Add(o);
		}

		/// <summary>
		/// A Transform is left in place without any message; Unity logs an error that destroying
		/// the transform component is not permitted.
		/// </summary>
		static void DestroyNow(Object o)
		{
			if (o.destroyed) return;
			if (o is GameObject g) {
				foreach (var t in g.transform.children.ToList()) DestroyNow(t.gameObject);
				bool act = g.activeInHierarchy;
				foreach (var c in g.components.ToList()) DestroyComponent(c, act);
				g.transform.parent?.children.Remove(g.transform);
				all.Remove(g);
			}
			else if (o is Transform) return;
			else if (o is Component c) DestroyComponent(c, c.go.activeInHierarchy);
			o.destroyed = true;
		}

		static void DestroyComponent(Component c, bool active)
		{
			if (c is MonoBehaviour mb) {
				if (active && mb.awoken && mb.enabled) CallLife(mb, OnDisable);
				if (mb.awoken) CallLife(mb, OnDestroy);
				behaviours.Remove(mb); pendingStart.Remove(mb);
				invokes.RemoveAll(p => p.mb == mb);
				foreach (var co in coroutines) if (co.owner == mb) co.done = true;
			}
			c.go.components.Remove(c);
			c.destroyed = true;
		}

		internal static GameObject CloneTree(GameObject src, Vector3? pos, Quaternion? rot, out Dictionary<Object, Object> map)
		{
			map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			var copy = CopyObjects(src, null, map);
			copy.name = src.name + "(Clone)";
			foreach (var kv in map) if (kv.Key is Component c && !(c is Transform)) CopyFields(c, (Component)kv.Value, map);
			copy.transform.localPosition = pos ?? src.transform.position;
			copy.transform.localRotation = rot ?? src.transform.rotation;
			if (built == null && copy.activeInHierarchy) ActivateTree(copy);
			return copy;
		}

		static GameObject CopyObjects(GameObject src, Transform parent, Dictionary<Object, Object> map)
		{
			var g = new GameObject(src.name) { active = src.active, placeholder = src.placeholder, tag = src.tag, layer = src.layer, hideFlags = src.hideFlags };
			map[src] = g; map[src.transform] = g.transform;
			if (parent != null) { g.transform.parentT = parent; parent.children.Add(g.transform); }
			g.transform.localPosition = src.transform.localPosition;
			g.transform.localRotation = src.transform.localRotation;
			g.transform.localScale = src.transform.localScale;
			foreach (var c in src.components) {
				if (c is Transform) continue;
				var n = (Component)Activator.CreateInstance(c.GetType(), true);
				Attach(g, n, false);
				map[c] = n;
			}
			foreach (var t in src.transform.children) CopyObjects(t.gameObject, g.transform, map);
			return g;
		}

		static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
		{
			for (Type t = src.GetType(); t != typeof(Component); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if (f.IsDefined(typeof(NonSerializedAttribute)) || (t.Assembly != typeof(Engine).Assembly && !(Serialized(f) && Kept(f.FieldType)))) continue;
					f.SetValue(dst, Remap(f.GetValue(src), map));
				}
		}

		static bool Kept(Type t) => t.IsArray ? Kept(t.GetElementType())
			: t.IsGenericType ? t.GetGenericTypeDefinition() == typeof(List<>) && Kept(t.GetGenericArguments()[0])
			: t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || t.Assembly == typeof(Engine).Assembly || t.IsDefined(typeof(SerializableAttribute), false);

		static object Remap(object v, Dictionary<Object, Object> map)
		{
			if (v is Object o) return map.TryGetValue(o, out var n) ? n : o;
			if (v is Array a) {
				var r = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) r.SetValue(Remap(a.GetValue(i), map), i);
				return r;
			}
			if (v is IList l && v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>)) {
				var r = (IList)Activator.CreateInstance(v.GetType());
				foreach (var x in l) r.Add(Remap(x, map));
				return r;
			}
			return v;
		}

		// Physics and input reported by the host
		public static void Collide(GameObject a, GameObject b)
		{
			bool trigger = (a.GetComponent<Collider>()?.isTrigger ?? false) || (b.GetComponent<Collider>()?.isTrigger ?? false);
			foreach (var (self, other) in new[] { (a, b), (b, a) }) {
				if (!self.activeInHierarchy) continue;
				if (trigger) Send(self, "OnTriggerEnter", other.GetComponent<Collider>());
				else {
					var rb = other.GetComponent<Rigidbody>();
					// The collision has one contact point at the other object's origin, and its
					// relativeVelocity is just the other body's own velocity; Unity gives the real
					// contact points and the difference of both bodies' velocities.
					Send(self, "OnCollisionEnter", new Collision {
						collider = other.GetComponent<Collider>(), gameObject = other, rigidbody = rb,
						relativeVelocity = rb != null ? rb.velocity : Vector3.zero,
						contacts = new[] { new ContactPoint { point = other.transform.position } } });
				}
			}
			// What the simulation would make of the hit: the struck body, when free to move, is knocked over.
			var struck = b.GetComponent<Rigidbody>();
			// The struck body turns a fixed 90 degrees about its own x axis in one step; Unity's
			// physics would move it by forces over later frames.
			if (!trigger && struck != null && !struck.isKinematic) b.transform.Rotate(new Vector3(90, 0, 0));
		}

		// Reflection on scripts
		internal const int Awake = 0, OnEnable = 1, OnDisable = 2, Start = 3, FixedUpdate = 4, Update = 5, LateUpdate = 6, OnApplicationPause = 7, OnDestroy = 8;
		static readonly string[] lifeNames = { "Awake", "OnEnable", "OnDisable", "Start", "FixedUpdate", "Update", "LateUpdate", "OnApplicationPause", "OnDestroy" };
		static readonly Dictionary<Type, MethodInfo[]> lifeCache = new Dictionary<Type, MethodInfo[]>();
		static readonly Dictionary<(Type, string), MethodInfo[]> methodCache = new Dictionary<(Type, string), MethodInfo[]>();

		static MethodInfo[] Methods(Type t)
		{
			if (!lifeCache.TryGetValue(t, out var ms))
				lifeCache[t] = ms = lifeNames.Select((n, i) => FindMethod(t, n, i == OnApplicationPause ? 1 : 0)).ToArray();
			return ms;
		}

		internal static void CallLife(MonoBehaviour mb, int life, params object[] args)
		{
			var m = Methods(mb.GetType())[life];
			if (m != null) Call(mb, m, args.Length == 0 ? null : args);
		}

		static MethodInfo[] Named(Type t, string name)
		{
			if (!methodCache.TryGetValue((t, name), out var ms)) {
				var list = new List<MethodInfo>();
				for (Type b = t; b != null && b != typeof(MonoBehaviour) && b != typeof(Object); b = b.BaseType)
					list.AddRange(b.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.Where(m => m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethodDefinition));
				methodCache[(t, name)] = ms = list.ToArray();
			}
			return ms;
		}

		internal static MethodInfo FindMethod(Type t, string name, int args) => Named(t, name).FirstOrDefault(m => m.GetParameters().Length == args);

		internal static bool Send(GameObject g, string name, object value)
		{
			if (!g.activeInHierarchy) return false;
			bool any = false;
			foreach (var mb in g.components.OfType<MonoBehaviour>().ToList()) {
				var ms = Named(mb.GetType(), name);
				var m = ms.FirstOrDefault(x => x.GetParameters().Length == 1 && (value == null ? !x.GetParameters()[0].ParameterType.IsValueType : x.GetParameters()[0].ParameterType.IsInstanceOfType(value)))
					?? ms.FirstOrDefault(x => x.GetParameters().Length == 0);
				if (value == null) m = ms.FirstOrDefault(x => x.GetParameters().Length == 0) ?? m;
				if (m == null) continue;
				any = true;
				if (Call(mb, m, m.GetParameters().Length == 1 ? new[] { value } : null) is IEnumerator e) StartCoroutine(mb, e, name);
			}
			return any;
		}

		internal static object Call(object target, MethodInfo m, object[] args)
		{
			try { return m.Invoke(target, args); }
			catch (TargetInvocationException e) { LogException(e.InnerException ?? e); }
			catch (Exception e) { LogException(e); }
			return null;
		}

		internal static void LogException(Exception e)
		{
			string top = e.StackTrace?.Split('\n').Select(s => s.Trim()).FirstOrDefault(s => s.Length > 0) ?? "";
			Write(e.GetType().Name + ": " + e.Message + (top.Length > 0 ? " (" + top + ")" : ""));
		}

		internal static void Write(string msg)
		{
			Log.Add(msg);
			if (Verbose) Console.Error.WriteLine(msg);
		}

		// Coroutines
		internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine, string method)
		{
			if (!mb.go.activeInHierarchy) { Write("Coroutine couldn't be started because the the game object '" + mb.name + "' is inactive!"); return null; }
			var c = new Coroutine { owner = mb, routine = routine, method = method };
			coroutines.Add(c);
			Step(c);
			return c;
		}

		static bool Ready(Coroutine c) => c.wait switch {
			WaitForSeconds _ => Time.time >= c.until,
			Coroutine w => w.done,
			WWW w => w.isDone,
			AsyncOperation w => w.isDone,
			_ => true
		};

		static void Step(Coroutine c)
		{
			c.frame = frameCount;
			bool more;
			try { more = c.routine.MoveNext(); }
			catch (Exception e) { LogException(e); more = false; }
			if (!more || c.done) {
				c.done = true;
				if (c.parent != null && !c.parent.done && c.parent.wait == c) Step(c.parent);
				return;
			}
			object y = c.routine.Current;
			c.wait = y;
			if (y is WaitForSeconds ws) c.until = Time.time + ws.seconds;
			else if (y is IEnumerator inner) {
				var child = new Coroutine { owner = c.owner, routine = inner, parent = c };
				c.wait = child;
				coroutines.Add(child);
				Step(child);
			}
		}
	}

	public static class Time
	{
		internal static float levelStart;
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1;
		public static float timeSinceLevelLoad => time - levelStart;
	}

	public sealed class AsyncOperation : YieldInstruction
	{
		internal bool done;
		public bool isDone => done;
		/// <summary>
		/// Progress jumps from 0 straight to 1 once the scene has loaded at the end of a frame;
		/// Unity's progress rises in fractions.
		/// </summary>
		public float progress => done ? 1 : 0;
	}

	public static class Application
	{
		public static bool isPlaying => true;
		public static int loadedLevel { get; internal set; }
		/// <summary>
		/// The rate is only stored, and the loop still advances 1/30 second per frame whatever is
		/// set; Unity paces its frames to this value.
		/// </summary>
		public static int targetFrameRate { get; set; } = -1;
		public static void LoadLevel(int index) => Engine.LoadLater(index, null);
		/// <summary>
		/// The load happens at the end of the current frame, just as with LoadLevel; Unity loads
		/// the scene in the background over several frames.
		/// </summary>
		public static AsyncOperation LoadLevelAsync(int index) { var op = new AsyncOperation(); Engine.LoadLater(index, op); return op; }
		/// <summary>
		/// The call is only logged and nothing is opened; Unity hands the address to the system's
		/// browser.
		/// </summary>
		public static void OpenURL(string url) => Engine.Write("OpenURL " + url);
		/// <summary>
		/// The call only writes to the log and the loop keeps running; in a built player, Unity
		/// closes the application.
		/// </summary>
		public static void Quit() => Engine.Write("Quit");
	}

	public enum KeyCode
	{
		None = 0, Backspace = 8, Tab = 9, Clear = 12, Return = 13, Pause = 19, Escape = 27, Space = 32, Delete = 127,
		UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276, Menu = 319, Mouse0 = 323, Mouse1 = 324, Mouse2 = 325
	}
	public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }

	public static class Input
	{
		public static bool multiTouchEnabled { get; set; } = true;
		/// <summary>
		/// A key counts as released only during the one frame after Engine.PressKey named it; Unity
		/// reports the frame in which the user actually lets the key go.
		/// </summary>
		public static bool GetKeyUp(KeyCode key) => Engine.keysUp.Contains(key);
		/// <summary>
		/// The count is always zero, so no touches ever arrive; Unity counts the fingers currently
		/// on the screen.
		/// </summary>
		public static int touchCount => 0;
		public static Touch GetTouch(int index) => throw new System.ArgumentException("no touch " + index);
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public struct Touch { public int fingerId; public TouchPhase phase; public Vector2 deltaPosition; }

	public static class Screen
	{
		/// <summary>
		/// The screen is fixed at 1280 by 720 pixels and 320 dpi whatever the window; Unity reports
		/// the actual screen.
		/// </summary>
		public static int width => 1280;
		public static int height => 720;
		public static float dpi => 320;
		public static bool showCursor { get; set; } = true;
		public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
	}
	public static class SleepTimeout { public const int NeverSleep = -1, SystemSetting = -2; }

	public static class Debug
	{
		public static void Log(object message) => Engine.Write(message?.ToString() ?? "Null");
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}

	public static class GUI
	{
		public static bool enabled { get; set; } = true;
	}
}
