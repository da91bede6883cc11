// Stand-in for the Unity engine: objects, GameObjects, components and transforms.
// No renderer, no physics, no editor; only what the project's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public string name { get; set; }

		internal static bool Alive(Object o)
		{
			return !ReferenceEquals(o, null) && !o.destroyed;
		}

		public static implicit operator bool(Object o)
		{
			return Alive(o);
		}

		public static bool operator ==(Object a, Object b)
		{
			if (!Alive(a) || !Alive(b))
			{
				return !Alive(a) && !Alive(b);
			}
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return other is Object o ? this == o : ReferenceEquals(other, null) && !Alive(this);
		}

		public override int GetHashCode()
		{
			return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
		}

		/// <summary>
		/// Takes effect at once here, so the object equals null right after the call, while Unity
		/// waits for the end of the frame; a Transform is removed like any component, though Unity
		/// refuses to destroy one.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (!Alive(obj))
			{
				return;
			}
			if (obj is GameObject go)
			{
				go.DestroyTree();
			}
			else if (obj is Component c)
			{
				c.gameObject.components.Remove(c);
				c.MarkDestroyed();
			}
			else
			{
				obj.destroyed = true;
			}
		}

		public static T Instantiate<T>(T original) where T : Object
		{
			return (T)Engine.Clone(original, null);
		}

		public static T Instantiate<T>(T original, Transform parent) where T : Object
		{
			return (T)Engine.Clone(original, parent);
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			T clone = (T)Engine.Clone(original, null);
			GameObject go = clone as GameObject ?? (clone as Component)?.gameObject;
			go.transform.position = position;
			go.transform.rotation = rotation;
			return clone;
		}

		/// <summary>
		/// Gives the name alone, while Unity appends the type in parentheses.
		/// </summary>
		public override string ToString()
		{
			return this.name;
		}
	}

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component>();

		private bool active = true;

		/// <summary>
		/// Unity names such an object "New Game Object".
		/// </summary>
		public GameObject() : this("GameObject")
		{
		}

		public GameObject(string name)
		{
			this.name = name;
			// Unity gives a plain GameObject a Transform, not a RectTransform.
			this.AddComponent<RectTransform>();
		}

		public Transform transform
		{
			get { return (Transform)this.components[0]; }
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public bool activeSelf
		{
			get { return this.active; }
		}

		public bool activeInHierarchy
		{
			get
			{
				Transform parent = this.transform.parent;
				return this.active && !this.destroyed && (parent == null || parent.gameObject.activeInHierarchy);
			}
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)this.AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
			{
				if (this.GetComponent(required.requiredType) == null)
				{
					this.AddComponent(required.requiredType);
				}
			}
			Component c = (Component)Activator.CreateInstance(type, true);
			c.Attach(this);
			this.components.Add(c);
			Engine.Register(c);
			Engine.Refresh(this);
			return c;
		}

		public T GetComponent<T>()
		{
			return this.components.OfType<T>().FirstOrDefault();
		}

		public Component GetComponent(Type type)
		{
			return this.components.FirstOrDefault(type.IsInstanceOfType);
		}

		public void SetActive(bool value)
		{
			if (this.active == value)
			{
				return;
			}
			this.active = value;
			Engine.Refresh(this);
		}

		internal IEnumerable<GameObject> Tree()
		{
			yield return this;
			foreach (Transform child in this.transform.children.ToList())
			{
				foreach (GameObject go in child.gameObject.Tree())
				{
					yield return go;
				}
			}
		}

		internal void DestroyTree()
		{
			List<GameObject> tree = this.Tree().ToList();
			this.active = false;
			Engine.Refresh(this);
			this.transform.SetParent(null);
			foreach (GameObject go in tree)
			{
				go.destroyed = true;
				foreach (Component c in go.components)
				{
					c.MarkDestroyed();
				}
			}
		}
	}

	public class Component : Object
	{
		private GameObject owner;

		internal void Attach(GameObject go)
		{
			this.owner = go;
			this.name = go.name;
		}

		internal virtual void MarkDestroyed()
		{
			this.destroyed = true;
		}

		public GameObject gameObject
		{
			get { return this.owner; }
		}

		public Transform transform
		{
			get { return this.owner.transform; }
		}

		public T GetComponent<T>()
		{
			return this.owner.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		private bool isEnabled = true;

		public bool enabled
		{
			get { return this.isEnabled; }
			set
			{
				this.isEnabled = value;
				if (this.gameObject != null)
				{
					Engine.Refresh(this.gameObject);
				}
			}
		}
	}

	public class Transform : Component, IEnumerable
	{
		internal List<Transform> children = new List<Transform>();

		private Transform parentTransform;

		public Vector3 position { get; set; }

		public Quaternion rotation { get; set; }

		public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);

		public Vector3 eulerAngles { get; set; }

		public Transform parent
		{
			get { return this.parentTransform; }
			set { this.SetParent(value); }
		}

		public int childCount
		{
			get { return this.children.Count; }
		}

		public Transform GetChild(int index)
		{
			return this.children[index];
		}

		public void SetParent(Transform newParent)
		{
			if (this.parentTransform != null)
			{
				this.parentTransform.children.Remove(this);
			}
			this.parentTransform = newParent;
			if (newParent != null)
			{
				newParent.children.Add(this);
			}
			Engine.Refresh(this.gameObject);
		}

		public void Rotate(Vector3 eulers)
		{
			this.Rotate(eulers.x, eulers.y, eulers.z);
		}

		/// <summary>
		/// Only adds to the stored eulerAngles, each axis wrapped by %, so 350 + 20 gives 10;
		/// rotation is untouched, while in Unity both describe one orientation.
		/// </summary>
		public void Rotate(float x, float y, float z)
		{
			Vector3 e = this.eulerAngles;
			this.eulerAngles = new Vector3((e.x + x) % 360f, (e.y + y) % 360f, (e.z + z) % 360f);
		}

		public IEnumerator GetEnumerator()
		{
			return this.children.ToList().GetEnumerator();
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 anchoredPosition { get; set; }

		public Vector2 sizeDelta { get; set; }

		public Rect rect
		{
			get { return new Rect(0f, 0f, this.sizeDelta.x, this.sizeDelta.y); }
		}
	}
}
