// Stand-in for the Unity engine (UnityEngine.dll): the frame loop, messages, trigger contacts,
// visibility, levels, and the static services (Time, Input, Screen, Application, PlayerPrefs,
// Resources, Physics, Social). Engine is this stand-in's own class: the host drives it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public class UnityException : Exception
	{
		public UnityException(string message) : base(message) { }
	}

	public static class Engine
	{
		internal static readonly List<GameObject> gameObjects = new List<GameObject>();
		static readonly List<KeyValuePair<Object, float>> pendingDestroys = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<int, Action> levels = new Dictionary<int, Action>();
		static HashSet<long> contacts = new HashSet<long>();
		static readonly Dictionary<long, KeyValuePair<Collider, Collider>> contactPairs = new Dictionary<long, KeyValuePair<Collider, Collider>>();
		internal static readonly bool[,] ignoredLayers = new bool[32, 32];
		static int pendingLevel = -1;
		static double clock;
		static bool inFrame;

		/// <summary>Everything the engine reports: text changes, sounds, music, prefs, leaderboard posts, levels.</summary>
		public static Action<string> onEvent;

		/// <summary>Called with the root of every Instantiate copy, before it wakes.</summary>
		public static Action<GameObject> onInstantiate;

		/// <summary>The view box: its centre's offset from the main camera, and its half width and height.</summary>
		public static Vector3 viewOffset;
		public static Vector2 viewHalfSize;

		/// <summary>The tags that can be set: Unity's built-in ones that the game uses; the host adds the project's own.</summary>
		public static readonly HashSet<string> tags = new HashSet<string> { "Untagged", "MainCamera" };

		internal static int constructing;

		/// <summary>A new component of that type, its constructor and field initializers run as Unity runs them.</summary>
		internal static Component Construct(Type type)
		{
			constructing++;
			try
			{
				return (Component)Activator.CreateInstance(type, true);
			}
			finally
			{
				constructing--;
			}
		}

		internal static void Emit(string e)
		{
			if (onEvent != null) onEvent(e);
		}

		public static void RegisterLevel(int index, Action builder) { levels[index] = builder; }

		/// <summary>Destroys every object and forgets time, contacts and pending work, as a fresh start of the player.</summary>
		public static void Reset()
		{
			foreach (GameObject go in gameObjects.ToArray()) DestroyNow(go);
			gameObjects.Clear();
			pendingDestroys.Clear();
			contacts.Clear();
			contactPairs.Clear();
			Array.Clear(ignoredLayers, 0, ignoredLayers.Length);
			pendingLevel = -1;
			inFrame = false;
			clock = 0.0;
			Time.time = 0f;
			Time.deltaTime = 0f;
			Input.Clear();
		}

		internal static void RequestLevel(int index)
		{
			pendingLevel = index;
			if (!inFrame) LoadPendingLevel();
		}

		static void LoadPendingLevel()
		{
			int index = pendingLevel;
			pendingLevel = -1;
			foreach (GameObject go in gameObjects.ToArray())
			{
				// Every root object is destroyed with its children, with no exception for kept
				// objects, where Unity spares objects passed to DontDestroyOnLoad.
				if (go.transform.parent == null) DestroyNow(go);
			}
			pendingDestroys.Clear();
			contacts.Clear();
			contactPairs.Clear();
			Emit("level " + index);
			levels[index]();
		}

		/// <summary>One frame: Start, Update, trigger contacts, visibility, then the due Destroy calls and level load.</summary>
		public static void Step(float dt)
		{
			inFrame = true;
			Time.deltaTime = dt;
			clock += dt;
			Time.time = (float)clock;
			var behaviours = new List<MonoBehaviour>();
			foreach (GameObject go in gameObjects.ToArray())
			{
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.components.ToArray())
				{
					MonoBehaviour b = c as MonoBehaviour;
					if (b != null && !b.destroyed && b.enabled) behaviours.Add(b);
				}
			}
			foreach (MonoBehaviour b in behaviours)
			{
				if (b.started || !Runs(b)) continue;
				b.started = true;
				Send(b, "Start");
			}
			foreach (MonoBehaviour b in behaviours)
			{
				if (b.started && Runs(b)) Send(b, "Update");
			}
			// Trigger messages go out after Update in this stub, where Unity runs its physics step
			// and trigger callbacks before Update in each frame.
			Contacts();
			Visibility();
			for (int i = 0; i < pendingDestroys.Count; i++)
			{
				if (pendingDestroys[i].Value > Time.time + 1E-4f) continue;
				Object o = pendingDestroys[i].Key;
				pendingDestroys.RemoveAt(i--);
				DestroyNow(o);
			}
			Input.EndFrame();
			inFrame = false;
			if (pendingLevel >= 0) LoadPendingLevel();
		}

		static bool Runs(MonoBehaviour b) { return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy; }

		internal static void ScheduleDestroy(Object obj, float t)
		{
			if ((object)obj == null || obj.destroyed) return;
			pendingDestroys.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
		}

		static void DestroyNow(Object o)
		{
			if (o.destroyed) return;
			GameObject go = o as GameObject;
			if (go != null)
			{
				foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
				foreach (Component c in go.components.ToArray())
				{
					if (!(c is Transform)) DestroyNow(c);
				}
				go.transform.destroyed = true;
				go.destroyed = true;
				go.transform.SetParentLocal(null);
				gameObjects.Remove(go);
				return;
			}
			Component comp = (Component)o;
			if (comp is Transform && !comp.gameObject.destroyed)
			{
				DestroyNow(comp.gameObject);
				return;
			}
			if (comp.awoken) Send(comp, "OnDestroy");
			comp.destroyed = true;
			comp.gameObject.components.Remove(comp);
		}

		internal static void Awake(Component c)
		{
			if (c.awoken || c.destroyed) return;
			c.awoken = true;
			Send(c, "Awake");
		}

		static readonly Dictionary<Type, Dictionary<string, MethodInfo>> messages = new Dictionary<Type, Dictionary<string, MethodInfo>>();
		static readonly Type[] noArgs = new Type[0];
		static readonly Type[] colliderArg = { typeof(Collider) };

		/// <summary>Calls a message found by reflection, non-public ones included. An exception goes to stderr with the object's name.</summary>
		static void Send(Component c, string message, params object[] args)
		{
			if (!(c is MonoBehaviour)) return;
			Type type = c.GetType();
			Dictionary<string, MethodInfo> byName;
			if (!messages.TryGetValue(type, out byName)) messages[type] = byName = new Dictionary<string, MethodInfo>();
			MethodInfo m;
			if (!byName.TryGetValue(message, out m))
			{
				m = type.GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null,
					args.Length == 0 ? noArgs : colliderArg, null);
				byName[message] = m;
			}
			if (m == null) return;
			try
			{
				m.Invoke(c, args.Length == 0 ? null : args);
			}
			catch (TargetInvocationException e)
			{
				Console.Error.WriteLine("[{0:F2}] {1} in {2}.{3} on \"{4}\": {5}", Time.time, e.InnerException.GetType().Name,
					type.Name, message, c.name, e.InnerException);
			}
		}

		static void SendToObject(GameObject go, string message, params object[] args)
		{
			foreach (Component c in go.components.ToArray())
			{
				if (!c.destroyed && c is MonoBehaviour) Send(c, message, args);
			}
		}

		static void Contacts()
		{
			var colliders = new List<Collider>();
			var centres = new List<Vector3>();
			var extents = new List<Vector3>();
			var radii = new List<float>();
			var rotations = new List<Quaternion>();
			foreach (GameObject go in gameObjects)
			{
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.components)
				{
					Collider col = c as Collider;
					if (col == null || col.destroyed || !col.enabled) continue;
					Vector3 centre, half;
					float r;
					col.WorldShape(out centre, out half, out r);
					colliders.Add(col);
					centres.Add(centre);
					extents.Add(half);
					radii.Add(r);
					rotations.Add(col is BoxCollider ? col.transform.rotation : Quaternion.identity);
				}
			}
			var now = new HashSet<long>();
			var entered = new List<long>();
			for (int i = 0; i < colliders.Count; i++)
			{
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					// Any overlapping pair of enabled colliders on different objects counts as a
					// trigger contact, with no isTrigger flag or Rigidbody needed, where Unity
					// sends OnTrigger messages only when one collider is a trigger and at least
					// one object has a Rigidbody.
					if (a.gameObject == b.gameObject || ignoredLayers[a.gameObject.layer, b.gameObject.layer]) continue;
					if (!Overlap(centres[i], extents[i], radii[i], rotations[i], centres[j], extents[j], radii[j], rotations[j])) continue;
					int ia = a.GetInstanceID(), ib = b.GetInstanceID();
					long key = ia < ib ? ((long)ia << 32) | (uint)ib : ((long)ib << 32) | (uint)ia;
					now.Add(key);
					contactPairs[key] = new KeyValuePair<Collider, Collider>(a, b);
				}
			}
			foreach (long key in now)
			{
				var pair = contactPairs[key];
				string message = contacts.Contains(key) ? "OnTriggerStay" : "OnTriggerEnter";
				Deliver(pair.Key, pair.Value, message);
			}
			foreach (long key in contacts)
			{
				if (now.Contains(key)) continue;
				var pair = contactPairs[key];
				contactPairs.Remove(key);
				if (pair.Key && pair.Value) Deliver(pair.Key, pair.Value, "OnTriggerExit");
			}
			contacts = now;
		}

		static void Deliver(Collider a, Collider b, string message)
		{
			if (!a.destroyed && !b.destroyed) SendToObject(a.gameObject, message, b);
			if (!a.destroyed && !b.destroyed) SendToObject(b.gameObject, message, a);
		}

		/// <summary>Boxes lie along their object's rotation: a sphere meets the box's nearest point, two boxes meet unless an axis parts them.</summary>
		static bool Overlap(Vector3 ca, Vector3 ha, float ra, Quaternion qa, Vector3 cb, Vector3 hb, float rb, Quaternion qb)
		{
			if (ra > 0f && rb > 0f) return (ca - cb).magnitude <= ra + rb;
			if (ra > 0f || rb > 0f)
			{
				Vector3 sc = ra > 0f ? ca : cb, bc = ra > 0f ? cb : ca, bh = ra > 0f ? hb : ha;
				float r = Math.Max(ra, rb);
				Vector3 d = Quaternion.Inverse(ra > 0f ? qb : qa) * (sc - bc);
				var closest = new Vector3(Mathf.Clamp(d.x, -bh.x, bh.x), Mathf.Clamp(d.y, -bh.y, bh.y), Mathf.Clamp(d.z, -bh.z, bh.z));
				return (closest - d).magnitude <= r;
			}
			Vector3[] a = { qa * Vector3.right, qa * Vector3.up, qa * Vector3.forward }, b = { qb * Vector3.right, qb * Vector3.up, qb * Vector3.forward };
			var axes = new List<Vector3>(a);
			axes.AddRange(b);
			foreach (Vector3 u in a)
				foreach (Vector3 v in b) axes.Add(Vector3.Cross(u, v));
			foreach (Vector3 axis in axes)
			{
				if (Vector3.Dot(axis, axis) < 1E-6f) continue;
				float pa = Math.Abs(Vector3.Dot(a[0], axis)) * ha.x + Math.Abs(Vector3.Dot(a[1], axis)) * ha.y + Math.Abs(Vector3.Dot(a[2], axis)) * ha.z;
				float pb = Math.Abs(Vector3.Dot(b[0], axis)) * hb.x + Math.Abs(Vector3.Dot(b[1], axis)) * hb.y + Math.Abs(Vector3.Dot(b[2], axis)) * hb.z;
				if (Math.Abs(Vector3.Dot(cb - ca, axis)) > pa + pb) return false;
			}
			return true;
		}

		static void Visibility()
		{
			Camera cam = Camera.main;
			foreach (GameObject go in gameObjects.ToArray())
			{
				if (go.destroyed || !go.activeInHierarchy) continue;
				Renderer r = go.GetComponent<Renderer>();
				if (r == null) continue;
				bool was = r.inView;
				Vector3 p = go.transform.position;
				Vector3 c = cam != null ? cam.transform.position + viewOffset : Vector3.zero;
				r.inView = cam != null && Math.Abs(p.x - c.x) <= viewHalfSize.x && Math.Abs(p.y - c.y) <= viewHalfSize.y;
				// Only leaving the view is reported: Unity also sends OnBecameVisible when a
				// renderer comes into view, which this stub never does.
				if (was && !r.inView) SendToObject(go, "OnBecameInvisible");
			}
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }

		public static float time { get; internal set; }
	}

	public enum KeyCode
	{
		None, Backspace, Tab, Return, Escape, Space, UpArrow, DownArrow, RightArrow, LeftArrow,
		Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z
	}

	/// <summary>Returns what the host set through the setters below; presses and releases last one frame.</summary>
	public static class Input
	{
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		static bool mouseHeld, mouseUp, mouseDown;
		static bool touchHeld, touchEnded;
		static Touch touch;

		public static Vector3 mousePosition { get; private set; }

		public static void SetAxis(string name, float value) { axes[name] = value; }

		public static void PressKey(KeyCode key) { keysDown.Add(key); }

		public static void SetMouse(bool held, Vector3 position)
		{
			mouseDown = held && !mouseHeld;
			mouseUp = !held && mouseHeld;
			mouseHeld = held;
			// The position is kept only while the button is held, where Unity's mousePosition
			// follows the pointer at all times.
			if (held) mousePosition = position;
		}

		public static void SetTouch(bool down, Vector2 position)
		{
			if (down)
			{
				touch.phase = touchHeld ? TouchPhase.Moved : TouchPhase.Began;
				touch.position = position;
				touchHeld = true;
			}
			else if (touchHeld)
			{
				touch.phase = TouchPhase.Ended;
				touchHeld = false;
				touchEnded = true;
			}
		}

		internal static void EndFrame()
		{
			keysDown.Clear();
			mouseDown = mouseUp = false;
			touchEnded = false;
			if (touchHeld) touch.phase = TouchPhase.Stationary;
		}

		internal static void Clear()
		{
			EndFrame();
			axes.Clear();
			mouseHeld = touchHeld = false;
			mousePosition = Vector3.zero;
		}

		public static float GetAxis(string name)
		{
			float v;
			return axes.TryGetValue(name, out v) ? v : 0f;
		}

		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }

		public static bool anyKeyDown { get { return keysDown.Count > 0 || mouseDown; } }

		/// <summary>
		/// Only button 0 is tracked, so buttons 1 and 2 always read as up, where Unity reports the
		/// right and middle buttons too.
		/// </summary>
		public static bool GetMouseButton(int button) { return button == 0 && mouseHeld; }

		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }

		public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }

		public static int touchCount { get { return touchHeld || touchEnded ? 1 : 0; } }

		/// <summary>
		/// The index is ignored and any index gives the one touch, where Unity throws for an index
		/// not below touchCount.
		/// </summary>
		public static Touch GetTouch(int index) { return touch; }
	}

	public static class Screen
	{
		public static int width { get; private set; }

		public static int height { get; private set; }

		public static void SetResolution(int w, int h, bool fullscreen)
		{
			width = w;
			height = h;
		}
	}

	public enum RuntimePlatform { WindowsPlayer, OSXPlayer, LinuxPlayer, WindowsEditor, OSXEditor, IPhonePlayer, Android }

	public static class Application
	{
		/// <summary>Set by the host.</summary>
		public static RuntimePlatform platform { get; set; }

		/// <summary>Destroys the current level's objects at the end of the frame, then runs the builder registered for that index.</summary>
		public static void LoadLevel(int index) { Engine.RequestLevel(index); }
	}

	/// <summary>Integer preferences kept in a file: read by Load, written by Save.</summary>
	public static class PlayerPrefs
	{
		/// <summary>
		/// Only integers are stored, where Unity's PlayerPrefs also keeps floats and strings.
		/// </summary>
		static readonly SortedDictionary<string, int> values = new SortedDictionary<string, int>();
		static string file;

		public static void Load(string path)
		{
			file = path;
			values.Clear();
			if (path == null || !File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path))
			{
				int eq = line.LastIndexOf('=');
				if (eq > 0) values[line.Substring(0, eq)] = int.Parse(line.Substring(eq + 1), CultureInfo.InvariantCulture);
			}
		}

		public static int GetInt(string key, int defaultValue)
		{
			int v;
			return values.TryGetValue(key, out v) ? v : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
			Engine.Emit("prefs " + key + "=" + value);
		}

		public static void Save()
		{
			if (file != null)
			{
				var lines = new List<string>();
				foreach (var kv in values) lines.Add(kv.Key + "=" + kv.Value.ToString(CultureInfo.InvariantCulture));
				File.WriteAllLines(file, lines);
			}
			Engine.Emit("prefs saved");
		}
	}

	/// <summary>Finds placeholder files under Resources/ at the repository root, by path without extension.</summary>
	public static class Resources
	{
		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();
		static string root;

		/// <summary>The Resources folder; by default the first one found above the program's folder.</summary>
		public static string rootPath
		{
			get
			{
				if (root != null) return root;
				for (var dir = new DirectoryInfo(AppContext.BaseDirectory); dir != null; dir = dir.Parent)
				{
					string candidate = Path.Combine(dir.FullName, "Resources");
					if (Directory.Exists(candidate)) return root = candidate;
				}
				return root = "Resources";
			}
			set { root = value; loaded.Clear(); }
		}

		public static Object Load(string path)
		{
			Object o;
			if (loaded.TryGetValue(path, out o)) return o;
			string dir = Path.Combine(rootPath, Path.GetDirectoryName(path) ?? "");
			string stem = Path.GetFileName(path);
			o = null;
			if (Directory.Exists(dir))
			{
				foreach (string f in Directory.GetFiles(dir))
				{
					if (Path.GetFileNameWithoutExtension(f) != stem) continue;
					string ext = Path.GetExtension(f).ToLowerInvariant();
					// Only .wav and .png files give an object, and any other file type loads as
					// null, where Unity loads assets of many types.
					if (ext == ".wav") o = new AudioClip { name = path };
					else if (ext == ".png") o = new Texture2D { name = path };
				}
			}
			loaded[path] = o;
			return o;
		}
	}

	public static class Physics
	{
		/// <summary>Layer pairs switched off here never meet.</summary>
		public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore = true)
		{
			Engine.ignoredLayers[layer1, layer2] = ignore;
			Engine.ignoredLayers[layer2, layer1] = ignore;
		}
	}

	/// <summary>Stands in for the platform's leaderboard service: each post is reported as the event: leaderboard &lt;id&gt; &lt;score&gt;.</summary>
	public static class Social
	{
		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			Engine.Emit("leaderboard " + board + " " + score);
			// The callback always gets true at once, where Unity's Social calls it with the
			// service's answer, which is false when no user is signed in.
			if (callback != null) callback(true);
		}
	}
}
