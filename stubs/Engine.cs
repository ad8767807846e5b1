// Stand-in for the game engine's runtime (UnityEngine is not available here): the frame loop that
// calls the scripts' messages, coroutines, repeating invokes, sphere triggers, Instantiate, Destroy,
// level loading, Time and Application. A host (the example, the tests) drives it with Step or Run.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Time
	{
		public static float time, deltaTime, smoothDeltaTime, fixedDeltaTime = 0.02f, timeScale = 1;
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Application
	{
		public static string loadedLevelName = "";
		public static int targetFrameRate = -1;
		/// <summary>Stand-in only: set once Quit has been called.</summary>
		public static bool quitCalled;
		internal static string pendingLevel;

		/// <summary>The level changes at the end of the current frame.</summary>
		public static void LoadLevel(string name) => pendingLevel = name;
		public static void Quit() => quitCalled = true;
	}

	/// <summary>Stand-in only: what a host uses to drive and read the engine.</summary>
	public static class Engine
	{
		internal class Routine { public IEnumerator body; public float resumeAt; }
		internal class Repeat { public string method; public float next, rate; }

		internal static List<GameObject> objects = new List<GameObject>();
		static readonly Dictionary<Object, float> doomed = new Dictionary<Object, float>();
		static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
		static float fixedTime;

		/// <summary>Told the name of each level that loads, so that it can place the level's objects.</summary>
		public static Action<string> LevelLoaded;
		/// <summary>Names of the clips played, in order.</summary>
		public static readonly List<string> Sounds = new List<string>();
		/// <summary>Exceptions thrown by scripts; as in the engine, the frame goes on.</summary>
		public static readonly List<Exception> Errors = new List<Exception>();

		/// <summary>An empty scene in the given level, with time, input, GUI, audio and saved values cleared.</summary>
		public static void Reset(string level = "")
		{
			objects.Clear(); doomed.Clear(); touching.Clear(); Sounds.Clear(); Errors.Clear();
			LevelLoaded = null;
			Time.time = Time.deltaTime = Time.smoothDeltaTime = fixedTime = 0;
			Time.timeScale = 1;
			Application.loadedLevelName = level;
			Application.pendingLevel = null;
			Application.quitCalled = false;
			Application.targetFrameRate = -1;
			AudioListener.volume = 1;
			AudioListener.pause = false;
			PlayerPrefs.DeleteAll();
			Input.Clear();
			GUI.Clear();
			Random.InitState(0);
		}

		/// <summary>An object outside the scene: it gets no messages and Find does not see it, but its copies are in the scene.</summary>
		public static GameObject Prefab(string name) => new GameObject(name) { isPrefab = true };

		/// <summary>Runs frames of the given step until the given time has passed.</summary>
		public static void Run(float seconds, float step = 1 / 60f)
		{
			for (float t = 0; t < seconds - 1e-4f; t += step) Step(step);
		}

		/// <summary>One frame of the given length, scaled by Time.timeScale.</summary>
		public static void Step(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			Time.smoothDeltaTime = Time.smoothDeltaTime == 0 ? Time.deltaTime : Time.smoothDeltaTime * 0.8f + Time.deltaTime * 0.2f;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour b in Behaviours().Where(b => !b.started))
			{
				b.started = true;
				if (Send(b, "Start") is IEnumerator routine) StartRoutine(b, routine);
			}
			for (fixedTime += Time.deltaTime; fixedTime >= Time.fixedDeltaTime; fixedTime -= Time.fixedDeltaTime)
			{
				SendAll("FixedUpdate");
				Triggers();
			}
			SendAll("Update");
			foreach (MonoBehaviour b in Behaviours()) RunRepeats(b);
			foreach (MonoBehaviour b in Behaviours()) RunRoutines(b);
			SendAll("LateUpdate");
			GUI.BeginFrame();
			foreach (MonoBehaviour b in Behaviours()) { GUI.BeginCall(); Send(b, "OnGUI"); }
			GUI.EndFrame();
			Input.EndFrame();
			foreach (var d in doomed.Where(d => d.Value <= Time.time).ToList()) { doomed.Remove(d.Key); Kill(d.Key); }
			if (Application.pendingLevel is string level)
			{
				Application.pendingLevel = null;
				foreach (GameObject o in objects.Where(o => o.inScene && !Root(o).keep).ToList()) Kill(o);
				Application.loadedLevelName = level;
				LevelLoaded?.Invoke(level);
			}
			objects.RemoveAll(o => o.destroyed);
		}

		internal static GameObject Root(GameObject o)
		{
			while (o.transform.parent != null) o = o.transform.parent.gameObject;
			return o;
		}

		static List<MonoBehaviour> Behaviours() =>
			objects.Where(o => o.inScene && o.active).SelectMany(o => o.components.OfType<MonoBehaviour>())
				.Where(b => b.enabled && !b.destroyed).ToList();

		static void SendAll(string message)
		{
			foreach (MonoBehaviour b in Behaviours()) Send(b, message);
		}

		internal static void AwakeAll(GameObject o)
		{
			if (!o.inScene) return;
			foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour>().Where(b => !b.awoken).ToList())
			{
				b.awoken = true;
				Send(b, "Awake");
			}
		}

		/// <summary>Calls the named method whatever its access, if the script has one; a script's exception is recorded.</summary>
		internal static object Send(Component target, string message, params object[] args)
		{
			Type type = target.GetType();
			if (!messages.TryGetValue((type, message), out MethodInfo method))
			{
				for (Type t = type; t != null && method == null; t = t.BaseType)
					method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(m => m.Name == message && m.GetParameters().Length == args.Length);
				messages[(type, message)] = method;
			}
			try { return method?.Invoke(target, args); }
			catch (TargetInvocationException e) { Errors.Add(e.InnerException); return null; }
		}

		static void StartRoutine(MonoBehaviour b, IEnumerator body)
		{
			var r = new Routine { body = body };
			if (Advance(r)) b.routines.Add(r);
		}

		static bool Advance(Routine r)
		{
			try
			{
				if (!r.body.MoveNext()) return false;
			}
			catch (Exception e) { Errors.Add(e); return false; }
			r.resumeAt = r.body.Current is WaitForSeconds w ? Time.time + w.seconds : Time.time;
			return true;
		}

		static void RunRoutines(MonoBehaviour b)
		{
			foreach (Routine r in b.routines.ToList())
				if (r.resumeAt <= Time.time && (r.body.Current != null || r.resumeAt < Time.time) && !Advance(r)) b.routines.Remove(r);
		}

		static void RunRepeats(MonoBehaviour b)
		{
			foreach (Repeat r in b.repeats.ToList())
				while (b.repeats.Contains(r) && r.next <= Time.time)
				{
					r.next += r.rate;
					Send(b, r.method);
				}
		}

		/// <summary>Sends OnTriggerEnter and OnTriggerExit to both objects when two colliders' spheres come to overlap or part.</summary>
		static void Triggers()
		{
			List<Collider> colliders = objects.Where(o => o.inScene && o.active)
				.SelectMany(o => o.components.OfType<Collider>()).Where(c => c.enabled && !c.destroyed).ToList();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					if (a.gameObject == b.gameObject) continue;
					bool now = a.Overlaps(b.transform.position, b.radius), was = touching.Contains((a, b));
					if (now == was) continue;
					if (now) touching.Add((a, b)); else touching.Remove((a, b));
					string message = now ? "OnTriggerEnter" : "OnTriggerExit";
					foreach (MonoBehaviour s in a.gameObject.components.OfType<MonoBehaviour>().ToList()) Send(s, message, b);
					foreach (MonoBehaviour s in b.gameObject.components.OfType<MonoBehaviour>().ToList()) Send(s, message, a);
				}
			touching.RemoveWhere(p => !p.Item1 || !p.Item2);
		}

		/// <summary>Destroyed at the end of the frame in which t seconds have passed; the earliest time asked wins.</summary>
		internal static void Destroy(Object obj, float t)
		{
			if (!obj) return;
			float at = Time.time + t;
			doomed[obj] = doomed.TryGetValue(obj, out float earlier) ? Math.Min(earlier, at) : at;
		}

		static void Kill(Object obj)
		{
			if (obj is Component c && !(obj is Transform)) { c.destroyed = true; c.gameObject.components.Remove(c); return; }
			GameObject o = (obj as Transform)?.gameObject ?? obj as GameObject;
			if (o == null) return;
			o.destroyed = true;
			foreach (Component part in o.components) part.destroyed = true;
			foreach (Transform child in o.transform.children.ToList()) Kill(child.gameObject);
		}

		/// <summary>A copy of the original's object, children and components at the given place, in the scene and awake.</summary>
		internal static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject source = (original as Component)?.gameObject ?? (GameObject)original;
			var copies = new Dictionary<Object, Object>();
			GameObject copy = CopyTree(source, copies);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component c in copies.Values.OfType<Component>())
				for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (f.GetValue(c) is Object o && copies.TryGetValue(o, out Object mine)) f.SetValue(c, mine);
						else if (f.GetValue(c) is Object[] list) f.SetValue(c, list.Select(e => e is not null && copies.TryGetValue(e, out Object m) ? m : e).ToArray().CastTo(f.FieldType));
			foreach (GameObject o in copies.Values.OfType<GameObject>()) if (o.active) AwakeAll(o);
			return copies[original];
		}

		static Array CastTo(this Object[] items, Type arrayType)
		{
			Array a = Array.CreateInstance(arrayType.GetElementType(), items.Length);
			Array.Copy(items, a, items.Length);
			return a;
		}

		static GameObject CopyTree(GameObject source, Dictionary<Object, Object> copies)
		{
			var copy = new GameObject(source.name) { tag = source.tag };
			copies[source] = copy;
			copies[source.transform] = copy.transform;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			foreach (Component c in source.components.Where(c => !(c is Transform) && !c.destroyed))
			{
				var mine = (Component)c.Copy();
				mine.gameObject = copy;
				(mine as MonoBehaviour)?.ClearEngineState();
				copy.components.Add(mine);
				copies[c] = mine;
			}
			foreach (Transform child in source.transform.children)
			{
				GameObject childCopy = CopyTree(child.gameObject, copies);
				childCopy.transform.parent = copy.transform;
				childCopy.transform.localPosition = child.localPosition;
				childCopy.transform.localRotation = child.localRotation;
			}
			copy.SetActiveFlag(source.active);
			return copy;
		}
	}
}
