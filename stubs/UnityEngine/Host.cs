// Stand-in of the Unity engine: the frame loop, and the small host API through which the example
// and the tests play the engine's part (scene set-ups, loading, frames, pointer, log, reset).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal class Coroutine
		{
			public MonoBehaviour owner;
			public string name;
			public IEnumerator routine;
			public int resumeFrame;
		}

		static readonly Dictionary<int, (string name, Action setup)> scenes = new Dictionary<int, (string, Action)>();
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<(MonoBehaviour owner, string method, int frame)> invokes = new List<(MonoBehaviour, string, int)>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static readonly List<string> log = new List<string>();
		static readonly List<MonoBehaviour> loaded = new List<MonoBehaviour>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		internal static int? requestedScene;
		static bool loading;
		static int frame;
		static GameObject pressed, pressing;
		static bool releasing;

		/// <summary>Everything written to the log: scene loads, Debug.Log, exceptions, opened URLs.</summary>
		public static IReadOnlyList<string> Log => log;
		public static IReadOnlyDictionary<string, object> Prefs => PlayerPrefs.values;
		public static IEnumerable<GameObject> Objects => objects.Where(o => !o.destroyed);
		/// <summary>How many coroutines run now under that name.</summary>
		public static int Running(string coroutineName) => coroutines.Count(c => c.name == coroutineName);

		/// <summary>The type names of the object's components that are on: enabled, or without an enabled switch.</summary>
		public static IEnumerable<string> EnabledComponents(GameObject go) =>
			go.components.Where(c => !(c is Transform) && !(c is Behaviour b && !b.enabled)).Select(c => c.GetType().Name);

		public static void Register(int buildIndex, string sceneName, Action setup) => scenes[buildIndex] = (sceneName, setup);
		internal static int IndexOf(string sceneName) => scenes.Where(s => s.Value.name == sceneName).Select(s => s.Key).DefaultIfEmpty(-1).First();

		/// <summary>Ends every object, timer, saved preference and the log; set-ups stay registered.</summary>
		public static void Reset()
		{
			foreach (GameObject o in objects) o.destroyed = true;
			objects.Clear(); coroutines.Clear(); invokes.Clear(); destroyQueue.Clear(); log.Clear(); loaded.Clear();
			touching.Clear(); PlayerPrefs.values.Clear();
			requestedScene = null; frame = 0; pressed = pressing = null; releasing = false;
			AudioListener.volume = 1f; Application.loadedLevel = 0; Input.mousePosition = Camera.WorldToScreenPoint(Vector3.zero);
			Random.generator = new System.Random(1);
		}

		/// <summary>Every object not kept by DontDestroyOnLoad goes, then the set-up of that index runs.</summary>
		public static void LoadScene(int buildIndex)
		{
			foreach (GameObject o in objects.Where(o => o.transform.parent == null && !o.kept).ToList()) Remove(o);
			loading = true;
			try { scenes[buildIndex].setup(); }
			finally { loading = false; }
			Application.loadedLevel = buildIndex;
			log.Add($"scene {buildIndex} loaded");
			foreach (MonoBehaviour b in loaded.ToList())
				if (!b.destroyed && b.gameObject.activeInHierarchy) Awaken(b);
			loaded.Clear();
		}

		public static void RunSeconds(float seconds)
		{
			// Frames have a fixed length of 1/60 s in this stub, so RunSeconds(0.5f) runs 30
			// frames, while Unity's frame time varies.
			for (int i = (int)Math.Round(seconds * Time.FrameRate); i > 0; i--) RunFrame();
		}

		/// <summary>Moves the pointer onto the object; it is pressed in the next frame. Returns why it cannot be.</summary>
		public static string Press(GameObject target)
		{
			Input.mousePosition = Camera.WorldToScreenPoint(target.transform.position);
			if (!target.activeInHierarchy) return $"{target.name} is not active";
			if (!target.components.OfType<Collider>().Any(c => c.enabled)) return $"{target.name} has no enabled collider";
			pressing = target;
			return null;
		}

		public static void MovePointer(Vector3 world) => Input.mousePosition = Camera.WorldToScreenPoint(world);
		public static Vector3 PointerWorld => Camera.main.ScreenToWorldPoint(Input.mousePosition) + new Vector3(0f, 0f, 10f);

		/// <summary>Releases the pointer in the next frame.</summary>
		public static void Release() => releasing = true;

		public static void RunFrame()
		{
			frame++;
			foreach (MonoBehaviour b in Behaviours().Where(b => b.awoken && !b.started && b.enabled).ToList())
				if (!b.destroyed && b.enabled && b.gameObject.activeInHierarchy)
				{
					b.started = true;
					Call(b, "Start", null, false);
				}
			Pointer();
			Triggers();
			foreach (MonoBehaviour b in Behaviours().Where(b => b.started && b.enabled).ToList())
				if (!b.destroyed && b.enabled && b.gameObject.activeInHierarchy) Call(b, "Update", null, false);
			// Unlike Unity, where each animation event fires at its own time in the clip, this
			// stub sends one message, eventName, each time a whole clipLength has played, after
			// every Update of the frame.
			foreach (Animator a in objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Animator>()).ToList())
				if (a.enabled && (a.played += Time.deltaTime) >= a.clipLength - 1e-4f)
				{
					a.played -= a.clipLength;
					if (a.eventName != null) a.gameObject.SendMessage(a.eventName);
				}
			foreach (Coroutine c in coroutines.Where(c => c.resumeFrame <= frame).ToList())
				if (coroutines.Contains(c)) Step(c);
			foreach (var i in invokes.Where(i => i.frame <= frame).ToList())
			{
				invokes.Remove(i);
				if (!i.owner.destroyed) Call(i.owner, i.method, null, false);
			}
			foreach (Object o in destroyQueue.ToList())
				if (o is GameObject go) Remove(go);
				else if (o is Component c && !c.destroyed) { c.gameObject.components.Remove(c); Ended(c); }
				else o.destroyed = true;
			destroyQueue.Clear();
			if (requestedScene is int index)
			{
				requestedScene = null;
				LoadScene(index);
			}
		}

		static IEnumerable<MonoBehaviour> Behaviours() => objects.SelectMany(o => o.components.OfType<MonoBehaviour>());

		static void Pointer()
		{
			if (pressing != null)
			{
				pressed = pressing;
				pressing = null;
				// Unlike Unity, which raycasts from the pointer, this stub sends OnMouseDown to
				// the object named by Press, one frame after that call, and a collider in front of
				// it does not block it.
				if (!pressed.destroyed && pressed.activeInHierarchy && pressed.components.OfType<Collider>().Any(c => c.enabled))
					Send(pressed, "OnMouseDown");
				else pressed = null;
			}
			else if (pressed != null && !releasing) Send(pressed, "OnMouseDrag");
			if (releasing)
			{
				releasing = false;
				if (pressed != null) Send(pressed, "OnMouseUp");
				pressed = null;
			}
		}

		static void Send(GameObject target, string message, object value = null)
		{
			if (target.destroyed) return;
			foreach (MonoBehaviour b in target.components.OfType<MonoBehaviour>().ToList())
				if (!b.destroyed && b.enabled) Call(b, message, value, value != null);
		}

		/// <summary>Trigger and collision contacts that began this frame.</summary>
		static void Triggers()
		{
			var boxes = objects.Where(o => !o.destroyed && o.activeInHierarchy)
				.SelectMany(o => o.components.OfType<BoxCollider>()).Where(c => c.enabled).ToList();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
				{
					BoxCollider a = boxes[i], b = boxes[j];
					if (a.gameObject == b.gameObject || !Overlap(a, b)) continue;
					now.Add((a, b));
					if (touching.Contains((a, b))) continue;
					// Unlike Unity, no Rigidbody is needed for these messages, rotation and z are
					// ignored, and contacts between non-trigger BoxColliders send
					// OnCollisionEnter2D, which Unity sends only between 2D colliders.
					if (a.isTrigger || b.isTrigger)
					{
						Send(a.gameObject, "OnTriggerEnter", b);
						Send(b.gameObject, "OnTriggerEnter", a);
					}
					else
					{
						Send(a.gameObject, "OnCollisionEnter2D", new Collision2D());
						Send(b.gameObject, "OnCollisionEnter2D", new Collision2D());
					}
				}
			touching = now;
		}

		static bool Overlap(BoxCollider a, BoxCollider b)
		{
			Vector3 pa = a.transform.position, pb = b.transform.position, sa = a.transform.lossyScale, sb = b.transform.lossyScale;
			return Math.Abs(pa.x - pb.x) < (Math.Abs(a.size.x * sa.x) + Math.Abs(b.size.x * sb.x)) / 2
				&& Math.Abs(pa.y - pb.y) < (Math.Abs(a.size.y * sa.y) + Math.Abs(b.size.y * sb.y)) / 2;
		}

		internal static Component Attach(GameObject go, Component c)
		{
			c.gameObject = go;
			go.components.Add(c);
			if (c is MonoBehaviour b)
			{
				if (loading) loaded.Add(b);
				else if (go.activeInHierarchy) Awaken(b);
			}
			return c;
		}

		static void Awaken(MonoBehaviour b)
		{
			b.awoken = true;
			Call(b, "Awake", null, false);
			if (b.enabled && !b.destroyed && b.gameObject.activeInHierarchy) Call(b, "OnEnable", null, false);
		}

		static IEnumerable<GameObject> Tree(GameObject go) =>
			new[] { go }.Concat(go.transform.children.ToList().SelectMany(t => Tree(t.gameObject)));

		internal static void Activated(GameObject go)
		{
			foreach (GameObject o in Tree(go).Where(o => o.activeInHierarchy).ToList())
				foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour>().ToList())
					if (loading && !b.awoken) continue;
					else if (!b.awoken) Awaken(b);
					else if (b.enabled) Call(b, "OnEnable", null, false);
		}

		/// <summary>Stops the coroutines of the behaviours that are no longer active.</summary>
		internal static void Deactivated(GameObject go)
		{
			var gone = new HashSet<GameObject>(Tree(go));
			// Unlike Unity, the behaviours that turn inactive get no OnDisable here; only their
			// coroutines stop.
			coroutines.RemoveAll(c => gone.Contains(c.owner.gameObject));
		}

		static void Remove(GameObject go)
		{
			foreach (GameObject o in Tree(go).ToList())
			{
				o.destroyed = true;
				objects.Remove(o);
				// Unlike Unity, the removed components get no OnDisable or OnDestroy call in this
				// stub.
				foreach (Component c in o.components) Ended(c);
				if (pressed == o) pressed = null;
			}
			go.transform.parent?.children.Remove(go.transform);
		}

		static void Ended(Component c)
		{
			c.destroyed = true;
			coroutines.RemoveAll(r => r.owner == c);
			invokes.RemoveAll(i => i.owner == c);
		}

		internal static int FrameAfter(float seconds) => frame + Math.Max(1, (int)Math.Ceiling(seconds * Time.FrameRate - 1e-3));

		/// <summary>
		/// Calls a script method by name, passing the argument only where it takes one, and runs it
		/// as a coroutine where it returns IEnumerator. An exception is logged and ends only that
		/// call. Returns whether the behaviour has the method.
		/// </summary>
		internal static bool Call(MonoBehaviour b, string methodName, object value, bool hasValue, string coroutineName = null)
		{
			MethodInfo method = null;
			for (Type t = b.GetType(); method == null && t != typeof(MonoBehaviour); t = t.BaseType)
				method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(m => m.Name == methodName && m.GetParameters().Length <= 1)
					.OrderByDescending(m => m.GetParameters().Length == (hasValue ? 1 : 0)).FirstOrDefault();
			if (method == null) return false;
			object result;
			try
			{
				result = method.Invoke(b, method.GetParameters().Length == 1 ? new[] { value } : null);
			}
			catch (Exception e)
			{
				LogException(e is TargetInvocationException ? e.InnerException : e);
				return true;
			}
			if (result is IEnumerator routine) StartCoroutine(b, routine, coroutineName ?? methodName);
			return true;
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
		{
			if (!owner.gameObject.activeInHierarchy)
			{
				log.Add($"Coroutine couldn't be started because the game object '{owner.name}' is inactive!");
				return;
			}
			var c = new Coroutine { owner = owner, name = name, routine = routine, resumeFrame = int.MaxValue };
			coroutines.Add(c);
			Step(c);
		}

		/// <summary>Runs the coroutine to its next yield and schedules its resumption, unless it was stopped meanwhile.</summary>
		static void Step(Coroutine c)
		{
			bool more = false;
			try { more = c.routine.MoveNext(); }
			catch (Exception e) { LogException(e); }
			if (!more) coroutines.Remove(c);
			else c.resumeFrame = c.routine.Current is WaitForSeconds wait ? FrameAfter(wait.seconds) : frame + 1;
		}

		static void LogException(Exception e) => log.Add($"exception: {e.GetType().Name}: {e.Message}");
	}
}
