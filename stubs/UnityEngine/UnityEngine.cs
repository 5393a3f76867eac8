// Stand-in for the Unity engine, not Unity: only the members that the game's scripts, the console
// host in example/ and the tests call, in their plainest working form. Nothing is rendered.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 up => new Vector3(0, 1, 0);
		public float magnitude => (float)Math.Sqrt(Dot(this, this));
		public Vector3 normalized => magnitude > 0 ? this / magnitude : this;
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator /(Vector3 a, float d) => a * (1 / d);
		internal static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 way = target - current;
			return way.magnitude <= maxDistanceDelta ? target : current + way.normalized * maxDistanceDelta;
		}
		public override string ToString() => FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})");
	}

	public struct Quaternion
	{
		public static Quaternion identity => new Quaternion();
	}

	public class Object
	{
		public string name;
		float end = float.MaxValue;
		/// <summary>
		/// Destroy with no delay makes the object test false at once, unlike Unity, where it stays
		/// until the current frame's updates end.
		/// </summary>
		internal virtual bool Alive => Time.time < end;
		public static implicit operator bool(Object o) => o != null && o.Alive;

		// Gone once Time.time has passed t seconds from now.
		public static void Destroy(Object obj, float t = 0) { obj.end = Math.Min(obj.end, Time.time + t); }

		/// <summary>
		/// The rotation is ignored and no Awake is sent; Unity applies the rotation and sends Awake
		/// to an active clone at once.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var clone = (GameObject)original.MemberwiseClone();
			clone.name += "(Clone)";
			clone.components = ((GameObject)original).components.Select(c => c.CopyTo(clone)).ToList();
			clone.transform.position = position;
			GameObject.scene.Add(clone);
			return clone;
		}
	}

	public class GameObject : Object
	{
		// The loaded scene's objects; the host fills it.
		public static readonly List<GameObject> scene = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;

		/// <summary>
		/// A new GameObject enters GameObject.scene only when added to it, unlike Unity, where it
		/// joins the active scene.
		/// </summary>
		public GameObject(string name) { this.name = name; AddComponent<Transform>(); }
		public Transform transform => GetComponent<Transform>();
		public void SetActive(bool value) { activeSelf = value; }
		public bool CompareTag(string tag) => this.tag == tag;
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		// Calls the method of that name, public or not, on each component that has one.
		public void SendMessage(string methodName, object value = null)
		{
			// A method name that no component has is ignored, whereas Unity's default logs an
			// error.
			foreach (var c in components.ToList())
			{
				var m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				m?.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
			}
		}

		internal static IEnumerable<T> Live<T>() => scene.Where(g => g && g.activeSelf).SelectMany(g => g.components.OfType<T>()).ToList();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		internal override bool Alive => base.Alive && gameObject;
		public Transform transform => gameObject.transform;
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public AudioSource audio => GetComponent<AudioSource>();
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public bool CompareTag(string tag) => gameObject.CompareTag(tag);

		internal Component CopyTo(GameObject g)
		{
			var c = (Component)MemberwiseClone();
			c.gameObject = g;
			return c;
		}
	}

	public class MonoBehaviour : Component { }

	public class Transform : Component
	{
		public Vector3 position, eulerAngles;

		// About a vertical axis, the only kind the scripts use.
		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			angle *= Math.Sign(axis.y);
			double r = angle * Math.PI / 180;
			Vector3 o = position - point;
			position = point + new Vector3((float)(o.x * Math.Cos(r) + o.z * Math.Sin(r)), o.y, (float)(o.z * Math.Cos(r) - o.x * Math.Sin(r)));
			eulerAngles.y = (eulerAngles.y + angle + 360) % 360;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1;
		/// <summary>
		/// The position is ignored, so no torque results, unlike Unity.
		/// </summary>
		public void AddForceAtPosition(Vector3 force, Vector3 position) { velocity += force / mass * Time.deltaTime; }
	}

	public class Collider : Component { }

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;

		// Where a ray from outside comes into the sphere, within distance.
		internal bool Enters(Ray ray, float distance, out float at)
		{
			Vector3 o = ray.origin - transform.position;
			float b = Vector3.Dot(o, ray.direction), d = b * b - Vector3.Dot(o, o) + radius * radius;
			at = d < 0 ? -1 : -b - (float)Math.Sqrt(d);
			return at >= 0 && at <= distance;
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public Collider collider;
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			foreach (var c in GameObject.Live<SphereCollider>())
			{
				if (c.Enters(ray, distance, out float at))
				{
					distance = at;
					hitInfo = new RaycastHit { point = ray.origin + ray.direction * at, collider = c };
				}
			}
			return hitInfo.collider != null;
		}

		// Moves each rigidbody by its velocity; one that comes into a collider gets OnCollisionEnter.
		public static void Simulate(float step)
		{
			// No gravity acts and bodies pass through colliders, unlike a Unity Rigidbody.
			foreach (var body in GameObject.Live<Rigidbody>())
			{
				Vector3 move = body.velocity * step;
				var way = new Ray(body.transform.position, move);
				body.transform.position += move;
				foreach (var c in GameObject.Live<SphereCollider>())
				{
					if (c.gameObject != body.gameObject && body && c.Enters(way, move.magnitude, out _))
					{
						body.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = c.gameObject });
					}
				}
			}
		}
	}

	public class Camera : Component
	{
		public static Camera main => GameObject.Live<Camera>().FirstOrDefault(c => c.CompareTag("MainCamera"));

		// Looks along +z with a vertical field of view of 60 degrees.
		public Ray ScreenPointToRay(Vector3 position)
		{
			// The camera's rotation is ignored, unlike Unity.
			float h = (float)Math.Tan(Math.PI / 6);
			float x = (2 * position.x / Screen.width - 1) * h * Screen.width / Screen.height;
			return new Ray(transform.position, new Vector3(x, (2 * position.y / Screen.height - 1) * h, 1));
		}
	}

	public static class Screen
	{
		public static int width = 1920, height = 1080;
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool leftButtonDown;
		public static bool GetMouseButtonDown(int button) => button == 0 && leftButtonDown;
	}

	public static class Time
	{
		public static float deltaTime = 0.02f, time;
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Kept in memory only, unlike Unity, which saves them between runs.
		/// </summary>
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) => ints.TryGetValue(key, out int v) ? v : 0;
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static void DeleteAll() { ints.Clear(); }
	}

	public static class Application
	{
		// The scene that LoadLevel asked for, which the host loads next.
		public static string levelToLoad;
		public static void LoadLevel(string name) { Console.WriteLine("LoadLevel " + name); levelToLoad = name; }
		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
	}

	public static class Debug
	{
		public static void DrawLine(Vector3 start, Vector3 end) { }
	}

	public class AudioClip : Object { }

	public class AudioSource : Component
	{
		public void PlayOneShot(AudioClip clip) { Console.WriteLine("PlayOneShot " + clip.name); }
	}
}
