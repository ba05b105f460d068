// Stand-in for the Unity engine's objects, components, assets and the scene that holds them: only
// what the game script calls, and what its host needs to build a scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		// A copy of a GameObject in the scene, at that place.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject can be copied here, and without its components; Unity's
			// Instantiate copies any Object, with all its components and children.
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			copy.activeSelf = source.activeSelf;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static void Destroy(Object obj, float t)
		{
			// Only a GameObject can be destroyed here; Unity's Destroy also takes components and
			// assets.
			Engine.After(t, null, null, () => Engine.objects.Remove((GameObject)obj));
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";

		public bool activeSelf = true;

		public List<Component> components = new List<Component>();

		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public virtual Animation animation
		{
			get
			{
				return GetComponent<Animation>();
			}
		}

		public virtual T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public virtual T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public virtual void SetActive(bool value)
		{
			// Only the flag changes; Unity also calls OnEnable or OnDisable on its scripts.
			activeSelf = value;
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(o => o.activeSelf && o.name == name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public virtual Transform transform
		{
			get
			{
				return gameObject.transform;
			}
		}

		public virtual string tag
		{
			get
			{
				return gameObject.tag;
			}
		}

		public virtual Animation animation
		{
			get
			{
				return gameObject.animation;
			}
		}

		public virtual AudioSource audio
		{
			get
			{
				return gameObject.GetComponent<AudioSource>();
			}
		}

		public virtual Camera camera
		{
			get
			{
				return gameObject.GetComponent<Camera>();
			}
		}
	}

	// No parents here, so the local position is the position.
	public class Transform : Component
	{
		public Vector3 position;

		public Quaternion rotation;

		public virtual Vector3 localPosition
		{
			get
			{
				return position;
			}
			set
			{
				position = value;
			}
		}
	}

	public class MonoBehaviour : Component
	{
		public virtual void Invoke(string methodName, float time)
		{
			Engine.After(time, this, methodName, () => Engine.Call(this, methodName));
		}

		public virtual void CancelInvoke(string methodName)
		{
			Engine.Cancel(this, methodName);
		}

		// Runs to the first yield now, and on after each WaitForSeconds.
		public virtual void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				// A yield of anything but WaitForSeconds counts as no wait, so the routine can
				// resume in the same frame's timer pass; Unity resumes after a yielded null on the
				// next frame.
				Engine.After(wait == null ? 0f : wait.seconds, this, null, () => StartCoroutine(routine));
			}
		}
	}

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		/// <summary>
		/// The type is ignored; Unity adds the required component when the script is added.
		/// </summary>
		public RequireComponent(Type requiredComponent)
		{
		}
	}

	public class Renderer : Component
	{
		public bool enabled;
	}

	public class Rigidbody : Component
	{
	}

	public class CharacterController : Component
	{
	}

	// A sphere of this radius around the object's position takes the rays.
	public class Collider : Component
	{
		public float radius = 0.5f;
	}

	// Looks along +z; its rotation is not taken into account.
	public class Camera : Component
	{
		public float fieldOfView = 60f;

		public static Camera main
		{
			get
			{
				GameObject found = Engine.objects.FirstOrDefault(o => o.activeSelf && o.tag == "MainCamera");
				return found == null ? null : found.GetComponent<Camera>();
			}
		}

		public virtual Ray ViewportPointToRay(Vector3 position)
		{
			float half = (float)Math.Tan(fieldOfView * Math.PI / 360.0);
			return new Ray(transform.position, new Vector3((position.x - 0.5f) * 2f * half * Screen.width / Screen.height, (position.y - 0.5f) * 2f * half, 1f));
		}
	}

	public static class Physics
	{
		// The nearest active collider whose sphere the ray meets in front of its origin.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			foreach (Collider collider in Engine.objects.Where(o => o.activeSelf).Select(o => o.GetComponent<Collider>()).Where(c => c != null))
			{
				Vector3 m = ray.origin - collider.transform.position;
				float b = Vector3.Dot(m, ray.direction);
				float d = b * b - Vector3.Dot(m, m) + collider.radius * collider.radius;
				if (d < 0f)
				{
					continue;
				}
				float root = (float)Math.Sqrt(d);
				float t = -b - root;
				if (t < 0f)
				{
					// A ray that starts inside the sphere hits its far side here, while Unity's
					// Raycast does not detect a collider the ray starts inside.
					t += 2f * root;
				}
				if (t >= 0f && (hitInfo.collider == null || t < hitInfo.distance))
				{
					hitInfo.collider = collider;
					hitInfo.distance = t;
					hitInfo.point = ray.origin + ray.direction * t;
				}
			}
			return hitInfo.collider != null;
		}
	}

	public class AnimationClip : Object
	{
		public float length;
	}

	public class AnimationState
	{
		public AnimationClip clip;

		public int layer;

		public float speed = 1f;

		internal float end;
	}

	// A clip plays for its length over its speed; playing one stops the others on its layer.
	public class Animation : Component
	{
		private Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public virtual void AddClip(AnimationClip clip, string newName)
		{
			states[newName] = new AnimationState { clip = clip };
		}

		public virtual AnimationState this[string name]
		{
			get
			{
				AnimationState state;
				return states.TryGetValue(name, out state) ? state : null;
			}
		}

		public virtual bool Play(string animation)
		{
			AnimationState state = this[animation];
			if (state == null)
			{
				return false;
			}
			foreach (AnimationState other in states.Values.Where(s => s.layer == state.layer))
			{
				other.end = 0f;
			}
			state.end = Time.time + state.clip.length / Math.Abs(state.speed);
			return true;
		}

		public virtual bool IsPlaying(string name)
		{
			AnimationState state = this[name];
			return state != null && Time.time < state.end;
		}

		public virtual bool isPlaying
		{
			get
			{
				return states.Keys.Any(IsPlaying);
			}
		}
	}

	public class AudioClip : Object
	{
	}

	// Records each clip played, for the host to show.
	public class AudioSource : Component
	{
		public static List<string> played = new List<string>();

		public virtual void PlayOneShot(AudioClip clip)
		{
			PlayOneShot(clip, 1f);
		}

		public virtual void PlayOneShot(AudioClip clip, float volumeScale)
		{
			played.Add(clip.name);
		}

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			played.Add(clip.name);
		}
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public class Texture : Object
	{
		public int width;

		public int height;
	}

	public static class Resources
	{
		// A texture from the PNG of that name in Resources/ beside the program, with the PNG's size.
		public static Object Load(string path, Type systemTypeInstance)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
			if (!File.Exists(file))
			{
				return null;
			}
			byte[] png = File.ReadAllBytes(file);
			return new Texture { name = path, width = png[16] << 24 | png[17] << 16 | png[18] << 8 | png[19], height = png[20] << 24 | png[21] << 16 | png[22] << 8 | png[23] };
		}
	}
}
