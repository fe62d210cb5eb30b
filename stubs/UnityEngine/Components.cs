// Stand-in of the Unity engine (UnityEngine): cameras, colliders and rays, renderers, text, sound,
// particles, assets and attributes. Plain own code, only the members that the scripts, the example
// and the tests call. Nothing is drawn or played: sounds and particles only log or keep a state.
using System;
using System.Linq;

namespace UnityEngine
{
	/// <summary>Orthographic only.</summary>
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;
		public Color backgroundColor;

		/// <summary>The enabled camera on an active object tagged "MainCamera".</summary>
		public static Camera main => Engine.scene.Where(g => g.tag == "MainCamera" && g.activeInHierarchy)
			.Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);

		float unit => 2 * orthographicSize / Screen.height;

		public Ray ScreenPointToRay(Vector3 pos)
		{
			Vector3 offset = new Vector3((pos.x - Screen.width / 2f) * unit, (pos.y - Screen.height / 2f) * unit, 0);
			return new Ray(transform.position + transform.rotation * offset, transform.rotation * Vector3.forward);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 p = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			return new Vector3(p.x / unit + Screen.width / 2f, p.y / unit + Screen.height / 2f, p.z);
		}
	}

	public abstract class Collider : Component
	{
		public bool isTrigger;
		internal abstract void Box(out Vector3 min, out Vector3 max);
	}

	/// <summary>An axis-aligned box: center and size, scaled by localScale.</summary>
	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;

		internal override void Box(out Vector3 min, out Vector3 max)
		{
			Vector3 s = transform.localScale;
			Vector3 half = new Vector3(Math.Abs(size.x * s.x), Math.Abs(size.y * s.y), Math.Abs(size.z * s.z)) / 2;
			min = transform.position + center - half;
			max = transform.position + center + half;
		}
	}

	public class Collision
	{
		public Collider collider { get; }
		public GameObject gameObject => collider.gameObject;
		internal Collision(Collider other) { collider = other; }
	}

	public static class Physics
	{
		/// <summary>The nearest box that the ray meets within the distance.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default;
			float best = maxDistance;
			foreach (Collider c in Engine.Colliders())
			{
				c.Box(out Vector3 min, out Vector3 max);
				float near = 0, far = float.PositiveInfinity;
				for (int a = 0; a < 3 && near <= far; a++)
				{
					float o = At(ray.origin, a), d = At(ray.direction, a), lo = At(min, a), hi = At(max, a);
					if (Math.Abs(d) < 1e-8f)
					{
						if (o < lo || o > hi)
							near = float.PositiveInfinity;
						continue;
					}
					float t1 = (lo - o) / d, t2 = (hi - o) / d;
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (near <= far && near <= best)
				{
					best = near;
					hitInfo = new RaycastHit { collider = c };
				}
			}
			return hitInfo.collider != null;
		}

		static float At(Vector3 v, int axis) => axis == 0 ? v.x : axis == 1 ? v.y : v.z;
	}

	public class Material : Object
	{
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class SkinnedMeshRenderer : Renderer { }

	public class TextMesh : Component
	{
		public string text = "";
		public Color color = Color.white;
	}

	public class GUIText : Behaviour
	{
		public string text = "";
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
		/// <summary>The transform's x and y (0 to 1 of the screen) times the screen's size, plus pixelInset.</summary>
		public Rect GetScreenRect() => new Rect(transform.position.x * Screen.width + pixelInset.x,
			transform.position.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	public class AudioSource : Behaviour
	{
		/// <summary>Plays nothing; logs the clip's name.</summary>
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Debug.Log("PlayClipAtPoint " + clip.name);
	}

	public class AudioListener : Behaviour
	{
		public static float volume = 1;
	}

	public class Sprite : Object
	{
		/// <summary>1 × 1 unless the host sets another size.</summary>
		public Bounds bounds = new Bounds { size = new Vector3(1, 1, 0) };
	}

	public class AudioClip : Object { }

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public readonly Type type;
		public RequireComponent(Type requiredComponent) { type = requiredComponent; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }
}
