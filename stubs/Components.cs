// Stand-in for the game engine's built-in components and assets (UnityEngine is not available
// here): cameras, lights, renderers, sphere colliders, rigidbodies, GUI textures and texts, audio
// (which records each clip played for the host), textures, fonts and Physics.OverlapSphere.
using System;
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour { }
	public class Light : Behaviour { }

	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;
	}

	/// <summary>A sphere of the given radius around its object's position.</summary>
	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public float radius = 0.5f;
		internal bool Overlaps(Vector3 center, float r) => Vector3.Distance(transform.position, center) <= radius + r;
	}

	public enum ForceMode { Force, Impulse }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1;
		public bool freezeRotation;

		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force) =>
			velocity += force / mass * (mode == ForceMode.Force ? Time.fixedDeltaTime : 1);

		/// <summary>A push away from the centre (lowered by upwardsModifier), fading to nothing at the radius.</summary>
		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier = 0, ForceMode mode = ForceMode.Force)
		{
			float distance = Vector3.Distance(transform.position, explosionPosition);
			if (distance > explosionRadius) return;
			Vector3 direction = (transform.position - (explosionPosition - Vector3.up * upwardsModifier)).normalized;
			AddForce(direction * explosionForce * (1 - distance / explosionRadius), mode);
		}
	}

	public class GUIText : Behaviour
	{
		public string text = "";
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Rect pixelInset;

		/// <summary>The pixel inset placed at the object's position, read as a fraction of the screen.</summary>
		public Rect GetScreenRect() => new Rect(transform.position.x * Screen.width + pixelInset.x,
			transform.position.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);

		public bool HitTest(Vector3 screenPosition) => GetScreenRect().Contains(screenPosition);
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool mute;

		public void Play()
		{
			if (clip) Engine.Sounds.Add(clip.name);
		}

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			if (clip) Engine.Sounds.Add(clip.name);
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
		public static bool pause;
	}

	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class Font : Object { }
	public class Material : Object { }
	public class ScriptableObject : Object { }

	public static class Physics
	{
		public static Collider[] OverlapSphere(Vector3 position, float radius) =>
			Engine.objects.Where(o => o.inScene && o.active).SelectMany(o => o.components.OfType<Collider>())
				.Where(c => c.enabled && !c.destroyed && c.Overlaps(position, radius)).ToArray();
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}
}
