// Stand-in for the Unity engine: sound, particles, text, cameras and ray casts; nothing is drawn or heard (not Unity's code).
using System;
using System.Linq;

namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public float time { get; private set; }
		public void Play() { isPlaying = true; }
		// Runs the particles forward, from the start unless told not to restart, then pauses them.
		public void Simulate(float t, bool withChildren = true, bool restart = true) { time = (restart ? 0 : time) + t; isPlaying = false; }
	}

	public class Font : Object { }

	public class Material : Object { }

	public class TextMesh : Component
	{
		public string text;
		public Font font;
	}

	public class GUIText : Behaviour
	{
		public string text;
	}

	public class Renderer : Component
	{
		public Material material;
	}

	public class BoxCollider : Component { }

	public struct Ray
	{
		public Vector3 origin, direction;
	}

	public struct RaycastHit
	{
		public Transform transform;
	}

	public class Camera : Behaviour
	{
		public static Camera main { get { return Engine.objects.Where(g => g.name == "Main Camera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null); } }

		public float aspect { get { return (float)Screen.width / Screen.height; } }

		// A perspective ray, 60 degrees tall, from the camera's place and turn.
		public Ray ScreenPointToRay(Vector3 point)
		{
			float scale = (float)Math.Tan(Math.PI / 6) / (Screen.height / 2f);
			var local = new System.Numerics.Vector3((point.x - Screen.width / 2f) * scale, (point.y - Screen.height / 2f) * scale, 1);
			return new Ray { origin = transform.position, direction = transform.rotation * Vector3.From(System.Numerics.Vector3.Normalize(local)) };
		}
	}

	public static class Physics
	{
		// The nearest box on the ray within the distance, on the mask's layers; a box is the object's scale round its world place.
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance, int layerMask = ~0)
		{
			hit = new RaycastHit();
			float nearest = maxDistance;
			foreach (GameObject g in Engine.objects.Where(g => (layerMask & 1 << g.layer) != 0 && g.GetComponent<BoxCollider>() != null))
			{
				float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
				Vector3 p = g.transform.position, s = g.transform.localScale;
				float[] c = { p.x, p.y, p.z }, h = { Math.Abs(s.x) / 2, Math.Abs(s.y) / 2, Math.Abs(s.z) / 2 };
				float near = 0, far = nearest;
				for (int i = 0; i < 3 && near <= far; i++)
				{
					if (d[i] == 0)
					{
						if (Math.Abs(o[i] - c[i]) > h[i]) near = float.MaxValue;
						continue;
					}
					float t1 = (c[i] - h[i] - o[i]) / d[i], t2 = (c[i] + h[i] - o[i]) / d[i];
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (near <= far)
				{
					nearest = near;
					hit.transform = g.transform;
				}
			}
			return hit.transform != null;
		}
	}
}
