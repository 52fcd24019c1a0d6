// Stand-in for the Unity engine: the player loop. It keeps the objects, sends the life-cycle
// messages (Awake, OnEnable, Start, Update, OnDisable, OnDestroy), runs coroutines, clones
// objects with their serialized fields, loads scenes and runs frames on simulated time;
// while the app is paused no frame runs and a wait passes in real time.
// The settings at the top stand in for the device the game runs on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		// Device and player settings.
		public static float DeltaTime = 0.05f;
		public static RuntimePlatform Platform = RuntimePlatform.Android;
		public static SystemLanguage Language = SystemLanguage.Japanese;
		public static NetworkReachability Reachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		/// <summary>Folder or http(s) base URL standing in for the game's servers: a request for
		/// https://host/path is read from ServerRoot/host/path.</summary>
		public static string ServerRoot = "server";
		public static bool Verbose;
		public static string DataPath { get; private set; } = Path.GetTempPath();

		/// <summary>Scene builders by scene name: they create a scene's objects.</summary>
		public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
		/// <summary>Answers Resources.Load: (path, type) to an asset, or null.</summary>
		public static Func<string, Type, Object> Resources;
		/// <summary>Lines the player would see outside the game's own screens (URLs, shares, ads).</summary>
		public static readonly List<string> Reports = new List<string>();
		public static readonly List<string> Log = new List<string>();
		public static readonly List<string> Errors = new List<string>();
		public static bool QuitRequested { get; internal set; }
		public static string ActiveScene { get; private set; }

		internal static int Frame;
		internal static float Time;
		static bool endOfFrame;
		static int suspended;
		static bool paused;
		public static bool Paused { get { return paused; } }
		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<GameObject> pendingRefresh = new List<GameObject>();
		static readonly List<Object> pendingDestroy = new List<Object>();
		static readonly List<KeyValuePair<float, Object>> delayedDestroy = new List<KeyValuePair<float, Object>>();
		static readonly List<Routine> routines = new List<Routine>();
		static string pendingScene;
		static AsyncOperation pendingOperation;
		static int assetMode;

		public static void Report(string line)
		{
			Reports.Add(line);
			Console.WriteLine(line);
		}

		/// <summary>Forgets every object and starts a new run on the given data folder.</summary>
		public static void Reset(string dataPath)
		{
			foreach (var g in objects.ToArray()) DestroyNow(g);
			objects.Clear(); routines.Clear(); pendingDestroy.Clear(); delayedDestroy.Clear(); pendingRefresh.Clear();
			Reports.Clear(); Log.Clear(); Errors.Clear();
			suspended = 0; paused = false; assetMode = 0; Frame = 0; Time = 0; pendingScene = null; pendingOperation = null;
			QuitRequested = false; ActiveScene = null;
			Directory.CreateDirectory(dataPath);
			DataPath = dataPath;
			PlayerPrefs.Load();
		}

		/// <summary>Builds prefabs: objects created inside are assets, outside every scene.</summary>
		public static void BuildAssets(Action build)
		{
			assetMode++;
			try { build(); } finally { assetMode--; }
		}

		public static void LoadFirstScene(string name) { LoadNow(name, null); }

		public static void RunFrames(int count) { for (int i = 0; i < count; i++) Step(); }
		/// <summary>While the app is paused no frame runs and the seconds pass in real time, as the game reads DateTime.Now.</summary>
		public static void RunSeconds(float seconds)
		{
			if (paused) System.Threading.Thread.Sleep(TimeSpan.FromSeconds(seconds));
			else RunFrames((int)Math.Ceiling(seconds / DeltaTime));
		}
		/// <summary>Runs frames until the condition holds; false when the time runs out first.</summary>
		public static bool RunUntil(Func<bool> condition, float maxSeconds = 60f)
		{
			for (float t = 0; t <= maxSeconds; t += DeltaTime)
			{
				if (condition()) return true;
				Step();
			}
			return condition();
		}

		public static void Pause(bool pause) { paused = pause; Broadcast("OnApplicationPause", pause); }
		public static void Quit() { Broadcast("OnApplicationQuit", null); QuitRequested = true; }

		/// <summary>One frame: Start, Update, coroutines, end of frame, destruction, scene loading.</summary>
		public static void Step()
		{
			if (paused) return;
			Frame++;
			Time += DeltaTime;
			endOfFrame = false;
			Input.BeginFrame();
			foreach (var b in Behaviours())
				if (b.m_OnEnabled && !b.m_Started && !b.m_Destroyed)
				{
					b.m_Started = true;
					Call(b, "Start", null, false);
				}
			// Unity also calls LateUpdate after Update, and FixedUpdate on its fixed time step;
			// this loop sends neither, so code in those methods never runs here.
			foreach (var b in Behaviours())
				if (b.m_Started && b.m_OnEnabled && !b.m_Destroyed) Call(b, "Update", null, false);
			Resume(false);
			// OnGUI runs once per frame here; Unity calls it several times a frame, once for each
			// GUI event such as layout and repaint.
			foreach (var b in Behaviours())
				if (b.m_Started && b.m_OnEnabled && !b.m_Destroyed) Call(b, "OnGUI", null, false);
			endOfFrame = true;
			Resume(true);
			foreach (var due in delayedDestroy.Where(d => d.Key <= Time).ToList())
			{
				delayedDestroy.Remove(due);
				DestroyNow(due.Value);
			}
			while (pendingDestroy.Count > 0)
			{
				var obj = pendingDestroy[0];
				pendingDestroy.RemoveAt(0);
				DestroyNow(obj);
			}
			if (pendingScene != null)
			{
				var name = pendingScene;
				pendingScene = null;
				LoadNow(name, pendingOperation);
			}
		}

		// ---- objects ----

		internal static IEnumerable<GameObject> LiveObjects() { return objects.Where(g => !g.m_Destroyed).ToList(); }

		static IEnumerable<MonoBehaviour> Behaviours()
		{
			return objects.ToArray().SelectMany(g => g.m_Components.OfType<MonoBehaviour>().ToArray());
		}

		internal static void Register(GameObject g)
		{
			objects.Add(g);
			g.m_IsAsset = assetMode > 0;
			g.m_Scene = g.m_IsAsset ? null : ActiveScene;
		}

		internal static Component Attach(GameObject g, Type type)
		{
			var c = (Component)Activator.CreateInstance(type, true);
			c.m_GameObject = g;
			g.m_Components.Add(c);
			// As Unity's serializer does, serialized strings, lists and arrays are never null.
			foreach (var f in SerializedFields(type))
				if (f.GetValue(c) == null && (f.FieldType == typeof(string) || f.FieldType.IsArray || f.FieldType.IsGenericType))
					f.SetValue(c, f.FieldType == typeof(string) ? "" : f.FieldType.IsArray ? Array.CreateInstance(f.FieldType.GetElementType(), 0) : Activator.CreateInstance(f.FieldType));
			return c;
		}

		internal static RectTransform SwapToRect(GameObject g)
		{
			var old = g.m_Transform;
			var rect = (RectTransform)Attach(g, typeof(RectTransform));
			g.m_Components.Remove(rect);
			g.m_Components[g.m_Components.IndexOf(old)] = rect;
			rect.m_Parent = old.m_Parent;
			if (old.m_Parent != null) old.m_Parent.m_Children[old.m_Parent.m_Children.IndexOf(old)] = rect;
			foreach (var child in old.m_Children) { child.m_Parent = rect; rect.m_Children.Add(child); }
			rect.localPosition = old.localPosition;
			rect.localScale = old.localScale;
			rect.localRotation = old.localRotation;
			g.m_Transform = rect;
			return rect;
		}

		internal static void KeepOnLoad(Object target)
		{
			var g = target is Component c ? c.gameObject : target as GameObject;
			// For a child object this keeps its whole root; Unity instead warns that
			// DontDestroyOnLoad only works for root GameObjects.
			if (g != null) g.transform.Root().gameObject.m_Scene = "DontDestroyOnLoad";
		}

		// ---- life cycle ----

		internal static void Refresh(GameObject g)
		{
			if (suspended > 0) { pendingRefresh.Add(g); return; }
			var all = new List<GameObject>();
			Subtree(g, all);
			foreach (var o in all)
				foreach (var b in o.m_Components.OfType<MonoBehaviour>().ToArray()) Refresh(b);
		}

		internal static void Refresh(MonoBehaviour b)
		{
			if (suspended > 0) { pendingRefresh.Add(b.gameObject); return; }
			if (b.m_Destroyed) return;
			bool active = b.gameObject.Live;
			if (active && !b.m_Awoken)
			{
				b.m_Awoken = true;
				Call(b, "Awake", null, false);
				active = b.gameObject.Live && !b.m_Destroyed;
			}
			bool enable = active && b.m_Enabled;
			if (enable && !b.m_OnEnabled)
			{
				b.m_OnEnabled = true;
				Call(b, "OnEnable", null, false);
			}
			else if (!enable && b.m_OnEnabled)
			{
				b.m_OnEnabled = false;
				if (!active) StopCoroutines(b);
				Call(b, "OnDisable", null, false);
			}
		}

		static void Subtree(GameObject g, List<GameObject> all)
		{
			all.Add(g);
			foreach (var child in g.transform.m_Children.ToArray()) Subtree(child.gameObject, all);
		}

		static void Suspend() { suspended++; }
		static void Resume()
		{
			if (--suspended > 0) return;
			var pending = pendingRefresh.Distinct().ToList();
			pendingRefresh.Clear();
			foreach (var g in pending) if (!g.m_Destroyed) Refresh(g);
		}

		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static MethodInfo Method(Type type, string name, bool anyArity)
		{
			var key = type.FullName + ":" + name + anyArity;
			if (methods.TryGetValue(key, out var found)) return found;
			for (var t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == name && (m.GetParameters().Length == 0 || anyArity && m.GetParameters().Length == 1));
				if (found != null) break;
			}
			return methods[key] = found;
		}

		/// <summary>Sends a message by name, as Unity does; false when the object has no such method.</summary>
		internal static bool Call(MonoBehaviour b, string name, object arg, bool anyArity)
		{
			var m = Method(b.GetType(), name, anyArity || arg != null);
			if (m == null) return false;
			var parameters = m.GetParameters();
			if (parameters.Length == 1 && arg is IConvertible && !parameters[0].ParameterType.IsInstanceOfType(arg))
				arg = Convert.ChangeType(arg, parameters[0].ParameterType);
			try
			{
				var result = m.Invoke(b, parameters.Length == 0 ? null : new[] { arg });
				// Here any message that returns an IEnumerator is started as a coroutine, Update
				// included; Unity accepts this only for certain messages such as Start, and
				// reports that Update cannot be a coroutine.
				if (result is IEnumerator routine && b.gameObject.Live) StartCoroutine(b, routine);
			}
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
			return true;
		}

		static void Broadcast(string message, object arg)
		{
			foreach (var b in Behaviours())
				if (b.gameObject.Live && !b.m_Destroyed) Call(b, message, arg, true);
		}

		// ---- destruction ----

		internal static void ScheduleDestroy(Object obj, float t)
		{
			if (obj == null) return;
			if (t > 0) delayedDestroy.Add(new KeyValuePair<float, Object>(Time + t, obj));
			else if (!pendingDestroy.Contains(obj)) pendingDestroy.Add(obj);
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj == null) return;
			if (obj is GameObject g)
			{
				var all = new List<GameObject>();
				Subtree(g, all);
				var behaviours = all.SelectMany(o => o.m_Components.OfType<MonoBehaviour>()).ToList();
				foreach (var b in behaviours) Retire(b);
				foreach (var o in all)
				{
					foreach (var c in o.m_Components) c.m_Destroyed = true;
					o.m_Destroyed = true;
					objects.Remove(o);
				}
				if (g.transform.m_Parent != null) g.transform.m_Parent.m_Children.Remove(g.transform);
			}
			else if (obj is Component c)
			{
				// A Transform is left as it is and nothing is logged; Unity also refuses to
				// destroy it, but logs an error telling you to destroy the GameObject instead.
				if (c is Transform) return;
				if (c is MonoBehaviour b) Retire(b);
				c.m_Destroyed = true;
				c.gameObject.m_Components.Remove(c);
			}
			else obj.m_Destroyed = true;
		}

		static void Retire(MonoBehaviour b)
		{
			if (b.m_Destroyed) return;
			StopCoroutines(b);
			if (b.m_OnEnabled) { b.m_OnEnabled = false; Call(b, "OnDisable", null, false); }
			if (b.m_Awoken) Call(b, "OnDestroy", null, false);
			b.m_Destroyed = true;
		}

		// ---- coroutines ----

		class Routine
		{
			public MonoBehaviour owner;
			public readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
			public object wait;
			public int frame;
			public bool atEndOfFrame, fromEnd;
			public float until;
			public Coroutine handle;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator e)
		{
			var r = new Routine { owner = owner, handle = new Coroutine() };
			r.stack.Push(e);
			routines.Add(r);
			Advance(r);
			return r.handle;
		}

		internal static void StopCoroutine(Coroutine c)
		{
			var r = routines.FirstOrDefault(x => x.handle == c);
			if (r != null) End(r);
		}

		internal static void StopCoroutines(MonoBehaviour b)
		{
			foreach (var r in routines.Where(x => x.owner == (object)b).ToList()) End(r);
		}

		static void End(Routine r)
		{
			routines.Remove(r);
			r.handle.done = true;
		}

		static void Advance(Routine r)
		{
			while (true)
			{
				if (r.owner.m_Destroyed || !r.owner.gameObject.Live) { End(r); return; }
				var top = r.stack.Peek();
				bool moved;
				try { moved = top.MoveNext(); }
				catch (Exception e) { Debug.LogException(e); End(r); return; }
				if (!moved)
				{
					r.stack.Pop();
					if (r.stack.Count == 0) { End(r); return; }
					continue;
				}
				var current = top.Current;
				if (current is IEnumerator nested) { r.stack.Push(nested); continue; }
				r.wait = current;
				r.frame = Frame;
				r.atEndOfFrame = current is WaitForEndOfFrame;
				r.fromEnd = endOfFrame;
				r.until = current is WaitForSeconds w ? Time + w.m_Seconds : 0f;
				return;
			}
		}

		static bool Ready(Routine r, bool atEndOfFrame)
		{
			if (r.atEndOfFrame != atEndOfFrame) return false;
			if (atEndOfFrame) return r.frame < Frame || !r.fromEnd;
			if (r.frame >= Frame) return false;
			switch (r.wait)
			{
				case WaitForSeconds _: return Time >= r.until - 1e-4f;
				case Coroutine c: return c.done;
				case AsyncOperation op: return op.isDone;
				default: return true;
			}
		}
		static void Resume(bool atEndOfFrame)
		{
			foreach (var r in routines.ToList())
				if (routines.Contains(r) && Ready(r, atEndOfFrame)) Advance(r);
		}

		// ---- cloning ----

		internal static Object Clone(Object original, Transform parent)
		{
			if (original is GameObject || original is Component)
			{
				var source = original is Component oc ? oc.gameObject : (GameObject)original;
				var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
				Suspend();
				var copy = CloneTree(source, map);
				foreach (var pair in map.ToList())
					if (pair.Key is Component from) CopyFields(from, pair.Value, map);
				copy.name = source.name + "(Clone)";
				if (parent != null) copy.transform.SetParent(parent, false);
				Refresh(copy);
				Resume();
				return map[original];
			}
			var clone = (Object)Activator.CreateInstance(original.GetType(), true);
			CopyFields(original, clone, null);
			// An object that is neither a GameObject nor a Component keeps its name unchanged
			// here; Unity's Instantiate adds (Clone) to the name of every object it copies.
			clone.name = original.name;
			return clone;
		}

		static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(source.name, source.transform is RectTransform ? new[] { typeof(RectTransform) } : new Type[0]);
			map[source] = copy;
			map[source.transform] = copy.transform;
			foreach (var c in source.m_Components)
				if (!(c is Transform)) map[c] = Attach(copy, c.GetType());
			foreach (var child in source.transform.m_Children)
				CloneTree(child.gameObject, map).transform.SetParent(copy.transform, false);
			CopyFields(source, copy, map);
			return copy;
		}

		static readonly Dictionary<Type, FieldInfo[]> serialized = new Dictionary<Type, FieldInfo[]>();
		static FieldInfo[] SerializedFields(Type type)
		{
			if (serialized.TryGetValue(type, out var found)) return found;
			var list = new List<FieldInfo>();
			for (var t = type; t != null && t != typeof(object); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsInitOnly && (f.Attributes & FieldAttributes.NotSerialized) == 0 && (f.IsPublic || f.IsDefined(typeof(SerializeField))) && Serializable(f.FieldType))
						list.Add(f);
			return serialized[type] = list.ToArray();
		}

		static bool Serializable(Type t)
		{
			// Nested collections such as int[][], List<int>[] or List<List<int>> pass these checks
			// and are copied here; Unity's serializer skips fields of such types.
			if (t.IsArray) return Serializable(t.GetElementType());
			if (t.IsGenericType) return t.GetGenericTypeDefinition() == typeof(List<>) && Serializable(t.GetGenericArguments()[0]);
			if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
			if (typeof(Delegate).IsAssignableFrom(t) || t.IsInterface || t.IsAbstract || t == typeof(object)) return false;
			return t.IsDefined(typeof(SerializableAttribute), false) && t.Assembly == typeof(Engine).Assembly || t.IsValueType && t.Namespace == "UnityEngine";
		}

		static void CopyFields(object from, object to, Dictionary<Object, Object> map)
		{
			foreach (var f in SerializedFields(from.GetType())) f.SetValue(to, CopyValue(f.GetValue(from), map));
		}

		static object CopyValue(object value, Dictionary<Object, Object> map)
		{
			if (value == null) return null;
			if (value is Object o) return map != null && map.TryGetValue(o, out var mapped) ? mapped : o;
			var t = value.GetType();
			if (t.IsPrimitive || t.IsEnum || t.IsValueType || value is string) return value;
			if (value is Array array)
			{
				var copy = Array.CreateInstance(t.GetElementType(), array.Length);
				for (int i = 0; i < array.Length; i++) copy.SetValue(CopyValue(array.GetValue(i), map), i);
				return copy;
			}
			if (value is IList list)
			{
				var copy = (IList)Activator.CreateInstance(t);
				foreach (var item in list) copy.Add(CopyValue(item, map));
				return copy;
			}
			// The copy takes the value's runtime type, so a subclass instance stays a subclass;
			// Unity's default serializer copies by the field's declared type and drops the
			// subclass data unless SerializeReference is used.
			var clone = t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
				? Activator.CreateInstance(t, true) : System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t);
			CopyFields(value, clone, map);
			return clone;
		}

		// ---- scenes ----

		internal static void RequestScene(string name, AsyncOperation op)
		{
			pendingScene = name;
			pendingOperation = op;
		}

		static void LoadNow(string name, AsyncOperation op)
		{
			foreach (var g in objects.Where(o => !o.m_Destroyed && !o.m_IsAsset && o.transform.m_Parent == null && o.m_Scene != "DontDestroyOnLoad").ToList())
				DestroyNow(g);
			pendingDestroy.RemoveAll(o => o == null);
			ActiveScene = name;
			Suspend();
			try
			{
				// An unknown name throws here, after the old scene's objects have already been
				// destroyed; Unity's LoadScene only logs this error and keeps the current scene.
				if (!Scenes.TryGetValue(name, out var build)) throw new ArgumentException("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
				build();
			}
			finally { Resume(); }
			if (op != null) op.m_Done = true;
		}
	}
}
