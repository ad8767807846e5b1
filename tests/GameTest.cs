using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty scene and a new run, places what its level would hold, and fails
/// if a script threw.
/// </summary>
public abstract class GameTest : IDisposable
{
	protected GameTest(string level = "")
	{
		Engine.Reset(level);
		SceneManager.lives = 5; SceneManager.shield = 200; SceneManager.score = SceneManager.ties = SceneManager.turrets = 0;
		SceneManager.totalScore = SceneManager.totalTies = SceneManager.totalTurrets = SceneManager.totalTime = 0;
		SceneManager.gameOver = false;
		scriptXwingOpen.playerAlive = scriptXwingTrench.playerAlive = true;
		scriptMainMenu.muted = scriptPause.pause = false;
	}

	public void Dispose() => Assert.Empty(Engine.Errors);

	protected static GameObject Obj(string name, float x = 0, float y = 0, float z = 0, string tag = "Untagged", float radius = 0, bool prefab = false)
	{
		GameObject o = prefab ? Engine.Prefab(name) : new GameObject(name);
		o.tag = tag;
		o.transform.position = new Vector3(x, y, z);
		if (radius > 0) o.AddComponent<Collider>().radius = radius;
		return o;
	}

	/// <summary>An object in the scene with the script, its fields set by the caller before the first frame.</summary>
	protected static T Place<T>(string tag = "Untagged", float x = 0, float y = 0, float z = 0, float radius = 0) where T : Component =>
		Obj(typeof(T).Name, x, y, z, tag, radius).AddComponent<T>();

	protected static GameObject Prefab(string name, string tag = "Untagged", float radius = 0) =>
		Obj(name, tag: tag, radius: radius, prefab: true);

	protected static T Prefab<T>(string name, string tag = "Untagged", float radius = 0) where T : Component =>
		Prefab(name, tag, radius).AddComponent<T>();

	protected static Transform Child(GameObject parent, string name, float x, float y, float z)
	{
		Transform t = new GameObject(name).transform;
		t.parent = parent.transform;
		t.localPosition = new Vector3(x, y, z);
		return t;
	}

	/// <summary>Gives every empty clip, texture and Transform field a clip, blank texture or plain prefab named after it.</summary>
	protected static T Fill<T>(T script) where T : Component
	{
		foreach (var f in script.GetType().GetFields())
			if (f.GetValue(script) is null && f.FieldType == typeof(AudioClip)) f.SetValue(script, Clip(f.Name));
			else if (f.GetValue(script) is null && typeof(Texture).IsAssignableFrom(f.FieldType)) f.SetValue(script, Tex(f.Name));
			else if (f.GetValue(script) is null && f.FieldType == typeof(Transform)) f.SetValue(script, Prefab(f.Name).transform);
		return script;
	}

	protected static Component Place(System.Type script, float z = 0) => Fill(Obj(script.Name, z: z).AddComponent(script));

	protected static AudioClip Clip(string name) => new AudioClip { name = name };
	protected static Texture2D Tex(string name) => new Texture2D { name = name };

	/// <summary>A touch pad whose screen rect is the given pixels from the bottom left.</summary>
	protected static Joystick Pad(float x, float y, float size = 200)
	{
		Joystick pad = Place<Joystick>();
		pad.gameObject.AddComponent<GUITexture>().pixelInset = new Rect(x, y, size, size);
		return pad;
	}

	protected SceneManager manager;

	/// <summary>The trench fighter tagged Xwing with its pads, sockets, prefabs and the SceneManager.</summary>
	protected T Fighter<T>() where T : scriptXwingTrench
	{
		manager = Manager();
		T x = Place<T>("Xwing", radius: 1);
		x.managerObject = manager.gameObject;
		x.moveTouchPad = Pad(0, 0);
		x.fireTouchPad = Pad(824, 0);
		x.xwingLaserSocket = Child(x.gameObject, "S1", -1, 0, 1);
		x.xwingLaserSocket2 = Child(x.gameObject, "S2", 1, 0, 1);
		x.xwinglasers = Prefab("Laser", "RedLasers").transform;
		scriptProtonTorpedo torpedo = Prefab<scriptProtonTorpedo>("Torpedo", "Torpedo", 0.5f);
		torpedo.managerObject = manager.gameObject;
		torpedo.ProtonTorpedoAudio = Clip("torpedo");
		x.protonTorpedo = torpedo.transform;
		x.gameObject.AddComponent<Renderer>();
		return x;
	}

	protected static SceneManager Manager()
	{
		SceneManager m = Place<SceneManager>();
		m.r2Alarm = Clip("alarm");
		m.r2Scream = Clip("scream");
		return m;
	}

	protected static void Run(float seconds) => Engine.Run(seconds);
	protected static string[] Texts => GUI.drawn.Select(d => d.text ?? d.image).ToArray();
	/// <summary>Clicks the button drawn last frame with this text or texture, then draws the next frame.</summary>
	protected static void Press(string label)
	{
		Rect r = GUI.drawn.Last(d => d.kind == "Button" && (d.text ?? d.image) == label).rect;
		GUI.Click(r.x + 1, r.y + 1);
		Engine.Step(1 / 60f);
		Engine.Step(1 / 60f);
	}

	/// <summary>Something with the tag overlaps the target for a few frames, then goes.</summary>
	protected static void Hit(Component target, string tag)
	{
		GameObject shot = Obj("Shot", tag: tag, radius: 0.1f);
		shot.transform.position = target.transform.position;
		Run(0.05f);
		UnityEngine.Object.Destroy(shot);
		Run(0.05f);
	}

	protected static int Count(string tag) => GameObject.FindGameObjectsWithTag(tag).Length;

	protected static string LevelAfter(float seconds)
	{
		Run(seconds);
		return Application.loadedLevelName;
	}
}
