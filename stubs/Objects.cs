// Stand-in for the game engine's object model (UnityEngine is not available here): Object,
// GameObject, Component, Behaviour, MonoBehaviour and Transform, enough for the game's scripts to run
// on the frame loop in Engine.cs.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		string objectName = "";
		internal bool destroyed;
		public virtual string name { get => objectName; set => objectName = value; }

		/// <summary>False for null and for an object that has been destroyed.</summary>
		public static implicit operator bool(Object o) => o is not null && !o.destroyed;

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Engine.Instantiate(original, position, rotation);
		public static void Destroy(Object obj) => Engine.Destroy(obj, 0);
		public static void Destroy(Object obj, float t) => Engine.Destroy(obj, t);
		public static void DontDestroyOnLoad(Object obj) => Engine.Root((obj as Component)?.gameObject ?? obj as GameObject).keep = true;

		internal Object Copy() => (Object)MemberwiseClone();
		public override string ToString() => name;
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		bool isActive = true;
		internal bool keep, isPrefab;
		internal List<Component> components = new List<Component>();
		public Transform transform { get; }

		public GameObject() : this("New Game Object") { }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Engine.objects.Add(this);
		}

		internal bool inScene => !destroyed && !Engine.Root(this).isPrefab;

		public bool active
		{
			get => isActive;
			set { isActive = value; if (value) Engine.AwakeAll(this); }
		}

		internal void SetActiveFlag(bool state) => isActive = state;

		public void SetActiveRecursively(bool state)
		{
			active = state;
			foreach (Transform child in transform.children.ToArray()) child.gameObject.SetActiveRecursively(state);
		}

		public Component GetComponent(Type type) => components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c));
		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

		/// <summary>
		/// Children are searched whether or not their objects are active. Unity's
		/// GetComponentsInChildren(Type) skips inactive ones unless told to include them.
		/// </summary>
		public Component[] GetComponentsInChildren(Type type) =>
			components.Where(c => !c.destroyed && type.IsInstanceOfType(c))
				.Concat(transform.children.SelectMany(t => t.gameObject.GetComponentsInChildren(type))).ToArray();

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		/// <summary>Adds the component and, on an active object in the scene, runs its Awake.</summary>
		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			components.Add(c);
			if (active) Engine.AwakeAll(this);
			return c;
		}

		public Light light => GetComponent<Light>();
		public AudioSource audio => GetComponent<AudioSource>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public GUIText guiText => GetComponent<GUIText>();
		public GUITexture guiTexture => GetComponent<GUITexture>();

		static IEnumerable<GameObject> Live => Engine.objects.Where(o => o.inScene && o.active);
		/// <summary>
		/// The name is matched whole. Unity's Find also reads a name containing '/' as a path
		/// through the hierarchy; this stub does not.
		/// </summary>
		public static GameObject Find(string name) => Live.FirstOrDefault(o => o.name == name);
		/// <summary>
		/// Any tag is accepted here and in FindGameObjectsWithTag. Unity throws for a tag that is
		/// not defined in the project.
		/// </summary>
		public static GameObject FindWithTag(string tag) => Live.FirstOrDefault(o => o.tag == tag);
		public static GameObject[] FindGameObjectsWithTag(string tag) => Live.Where(o => o.tag == tag).ToArray();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public Rigidbody rigidbody => gameObject.rigidbody;
		public AudioSource audio => gameObject.audio;
		public Light light => gameObject.light;
		public GUIText guiText => gameObject.guiText;
		public GUITexture guiTexture => gameObject.guiTexture;
		public Component GetComponent(Type type) => gameObject.GetComponent(type);
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		public Component[] GetComponentsInChildren(Type type) => gameObject.GetComponentsInChildren(type);
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		internal List<Engine.Routine> routines = new List<Engine.Routine>();
		internal List<Engine.Repeat> repeats = new List<Engine.Repeat>();

		internal void ClearEngineState()
		{
			awoken = started = false;
			routines = new List<Engine.Routine>();
			repeats = new List<Engine.Repeat>();
		}

		/// <summary>Each call adds one more repeating call of the method, as in the engine.</summary>
		public void InvokeRepeating(string methodName, float time, float repeatRate) =>
			repeats.Add(new Engine.Repeat { method = methodName, next = Time.time + time, rate = repeatRate });

		public void CancelInvoke(string methodName) => repeats.RemoveAll(r => r.method == methodName);

		/// <summary>
		/// Writes straight to the console, while Unity logs the message through Debug.Log.
		/// </summary>
		public static void print(object message) => Console.WriteLine(message);
	}

	public enum Space { World, Self }

	public class Transform : Component
	{
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;

		/// <summary>Setting a parent keeps the world position and rotation.</summary>
		public Transform parent
		{
			get => parentTransform;
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public Vector3 position
		{
			// World position uses only the parents' position and rotation. This stub has no scale,
			// while Unity also applies the parents' scale.
			get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
			set => localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
		}

		public Quaternion rotation
		{
			get => parent == null ? localRotation : parent.rotation * localRotation;
			set
			{
				Quaternion r = value.Normalized();
				localRotation = parent == null ? r : Quaternion.Inverse(parent.rotation) * r;
			}
		}

		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
		public Vector3 forward => rotation * Vector3.forward;

		public void Translate(Vector3 translation) => Translate(translation, Space.Self);
		public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z), Space.Self);
		public void Translate(Vector3 translation, Space relativeTo) =>
			position += relativeTo == Space.Self ? rotation * translation : translation;

		public void Rotate(float x, float y, float z) => Rotate(x, y, z, Space.Self);
		public void Rotate(float x, float y, float z, Space relativeTo) =>
			rotation = relativeTo == Space.Self ? rotation * Quaternion.Euler(x, y, z) : Quaternion.Euler(x, y, z) * rotation;

		public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position);
	}
}
