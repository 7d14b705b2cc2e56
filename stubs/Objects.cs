// Stand-in for the Unity engine: not Unity itself, only the objects and components that the game's scripts use.
// Art, fonts and sounds are named blank placeholders; a sound prints one line instead of playing.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class Texture : Object { }

	public class Font : Object { }

	public class AudioClip : Object { }

	public class Collision { }

	public class GameObject : Object
	{
		public string tag = "Untagged";
		// Not Unity's: the size of a box collider centred on the object; none while it is zero.
		public Vector3 box;
		public bool activeSelf = true;
		public Transform transform;
		internal List<Component> components = new List<Component>();

		// The object joins the scene being built.
		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public void SetActive(bool value) => activeSelf = value;

		public static GameObject FindWithTag(string tag) => Engine.objects.Find(o => o.activeSelf && o.tag == tag);
	}

	public class Component
	{
		public GameObject gameObject;

		public Transform transform => gameObject.transform;
		public Rigidbody rigidbody => gameObject.components.OfType<Rigidbody>().FirstOrDefault();
		public AudioSource audio => gameObject.components.OfType<AudioSource>().FirstOrDefault();
	}

	// Its message methods (Awake, Start, Update, OnGUI, OnCollisionEnter) are found by name by the Engine.
	public class MonoBehaviour : Component { }

	public class Transform : Component
	{
		public Vector3 position;
		internal Quaternion rotation = Quaternion.identity;

		public Vector3 eulerAngles
		{
			get => rotation.eulerAngles;
			set => rotation = Quaternion.Euler(value.x, value.y, value.z);
		}

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion turn = Quaternion.AngleAxis(angle, axis);
			position = point + turn * (position - point);
			rotation = turn * rotation;
		}

		// Faces the target with the world's up kept up.
		public void LookAt(Transform target)
		{
			Vector3 d = target.position - position;
			double pitch = Math.Atan2(-d.y, Math.Sqrt(d.x * d.x + d.z * d.z)), yaw = Math.Atan2(d.x, d.z);
			rotation = Quaternion.Euler(Quaternion.Degrees(pitch), Quaternion.Degrees(yaw), 0);
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity;
		public float mass = 1, drag;

		// Unity's default force mode: the force acts over one fixed step of 0.02 s.
		public void AddForce(float x, float y, float z) => velocity = velocity + new Vector3(x, y, z) * (0.02f / mass);
	}

	public class AudioSource : Component
	{
		public bool loop;
		public AudioClip clip;

		public void Play() => Console.WriteLine("sound: " + clip.name + (loop ? " looped" : " once"));

		public void Stop() => Console.WriteLine("sound: music stopped");

		public void PlayOneShot(AudioClip clip) => Console.WriteLine("sound: " + clip.name + " once");
	}
}
