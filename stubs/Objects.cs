// Stand-in for the Unity engine's objects: game objects with a transform hierarchy and components,
// Instantiate, Invoke and the built-in components that the game reads. No rendering, no sound.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>
		/// Only null gives false here; Unity also gives false for an object that has been
		/// destroyed.
		/// </summary>
		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null); }

		// Copies the object with its children and components; references inside the copy point at the copy.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
			// Only a GameObject can be copied in this stub, and a component passed in throws an
			// InvalidCastException. Unity instead copies the component's whole object and returns
			// the copied component.
			GameObject clone = Copy((GameObject)original, null, copies);
			clone.name = original.name + "(Clone)";
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			foreach (MonoBehaviour b in copies.Values.OfType<MonoBehaviour>())
			{
				for (Type t = b.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
				{
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (f.GetValue(b) is Object o && copies.TryGetValue(o, out Object copy))
						{
							f.SetValue(b, copy);
						}
					}
				}
			}
			PlayerLoop.Wake();
			return clone;
		}

		static GameObject Copy(GameObject original, Transform parent, Dictionary<Object, Object> copies)
		{
			GameObject clone = new GameObject(original.name);
			clone.active = original.activeSelf;
			clone.transform.parent = parent;
			clone.transform.localPosition = original.transform.localPosition;
			clone.transform.localRotation = original.transform.localRotation;
			clone.transform.localScale = original.transform.localScale;
			copies[original] = clone;
			copies[original.transform] = clone.transform;
			foreach (Component c in original.components.Skip(1))
			{
				Component copy = c.Clone();
				copy.gameObject = clone;
				if (copy is MonoBehaviour b)
				{
					b.awake = b.started = false;
				}
				clone.components.Add(copy);
				copies[c] = copy;
			}
			foreach (Transform child in original.transform.children)
			{
				Copy(child.gameObject, clone.transform, copies);
			}
			return clone;
		}

		// The active components of a type in the loaded scene, in scene order.
		public static Object[] FindObjectsOfType(Type type)
		{
			return SceneManager.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).Where(type.IsInstanceOfType).ToArray();
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			SceneManager.objects.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			// Activating sends no OnEnable in this stub, unlike Unity, which sends it to each
			// behaviour when its object becomes active.
			if (!value && activeInHierarchy)
			{
				PlayerLoop.Disable(this);
			}
			active = value;
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

		// The component on this object or the nearest parent that has one.
		public T GetComponentInParent<T>() { return GetComponent<T>() != null || transform.parent == null ? GetComponent<T>() : transform.parent.GetComponentInParent<T>(); }

		/// <summary>
		/// Fields are copied shallowly here, so a list or array field of the copy is the original's
		/// own object; Unity copies serialized fields by value.
		/// </summary>
		internal virtual Component Clone() { return (Component)MemberwiseClone(); }
	}

	public class MonoBehaviour : Component
	{
		internal bool awake, started;

		// Calls the method by name after the given seconds of scaled time.
		public void Invoke(string methodName, float time)
		{
			PlayerLoop.invokes.Add((this, methodName, Time.time + time));
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		Quaternion localRotationValue = Quaternion.identity;
		internal readonly List<Transform> children = new List<Transform>();
		internal Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Transform parent
		{
			get { return parentTransform; }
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
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
		}

		public Quaternion localRotation
		{
			get { return localRotationValue; }
			set { localRotationValue = Quaternion.Normalize(value); }
		}

		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public void LookAt(Transform target)
		{
			rotation = Quaternion.LookRotation(target.position - position, Vector3.up);
		}

		public void Rotate(Vector3 eulers)
		{
			localRotation = localRotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);
		}
	}

	public class Camera : Component
	{
		public float fieldOfView = 60;
	}

	public class Animator : Component
	{
		Dictionary<string, int> integers = new Dictionary<string, int>();

		public void SetInteger(string name, int value) { integers[name] = value; }
		public int GetInteger(string name) { return integers.GetValueOrDefault(name); }

		internal override Component Clone()
		{
			Animator copy = (Animator)base.Clone();
			copy.integers = new Dictionary<string, int>(integers);
			return copy;
		}
	}

	public class AudioClip : Object
	{
	}

	// There is no sound device: a played clip is logged by name.
	public class AudioSource : Component
	{
		public void PlayOneShot(AudioClip clip) { Debug.Log("sound " + clip.name); }
	}

	public class Collider : Component
	{
		public bool isTrigger;
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}

	public class Slider : Component
	{
		public float value;
	}

	public class Scrollbar : Component
	{
		public float value;
	}
}
