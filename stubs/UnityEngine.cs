// Stand-in for the Unity engine (namespace UnityEngine): plain C# with only the members that this mod and its
// stand-in game call. Nothing here is Unity's code.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static T Instantiate<T>(T original) where T : Object
		{
			return (T)original.Copy();
		}

		internal virtual Object Copy()
		{
			return (Object)this.MemberwiseClone();
		}
	}

	public class GameObject : Object
	{
		public Transform transform;

		private List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			this.transform = new Transform();
			this.transform.gameObject = this;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			this.components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return this.components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>() where T : Component
		{
			return this.components.OfType<T>().ToArray();
		}

		/// <summary>
		/// Children are not copied and the name is kept, whereas Unity's Instantiate clones the
		/// whole hierarchy and appends (Clone) to the name.
		/// </summary>
		internal override Object Copy()
		{
			GameObject copy = new GameObject(this.name);
			copy.transform.position = this.transform.position;
			copy.transform.localScale = this.transform.localScale;
			foreach (Component component in this.components)
			{
				Component copied = (Component)component.Copy();
				copied.gameObject = copy;
				copy.components.Add(copied);
			}
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get
			{
				return this.gameObject.transform;
			}
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
	}

	public class Transform : Component
	{
		/// <summary>
		/// Moving a parent here leaves its children in place, while Unity carries them along.
		/// </summary>
		public Vector3 position;

		public Vector3 localScale = new Vector3(1f, 1f, 1f);

		public List<Transform> children = new List<Transform>();

		private Transform parentTransform;

		public Transform parent
		{
			get
			{
				return this.parentTransform;
			}
			// Null throws here and the old parent keeps the child, whereas Unity accepts null to
			// detach.
			set
			{
				this.parentTransform = value;
				value.children.Add(this);
			}
		}

		public void Translate(Vector3 translation)
		{
			this.position = new Vector3(this.position.x + translation.x, this.position.y + translation.y, this.position.z + translation.z);
		}
	}

	public struct Vector3
	{
		public float x;

		public float y;

		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 back
		{
			get
			{
				return new Vector3(0f, 0f, -1f);
			}
		}

		public static Vector3 operator *(Vector3 vector, float factor)
		{
			return new Vector3(vector.x * factor, vector.y * factor, vector.z * factor);
		}

		public static Vector3 operator /(Vector3 vector, float divisor)
		{
			return new Vector3(vector.x / divisor, vector.y / divisor, vector.z / divisor);
		}

		public override string ToString()
		{
			return "(" + this.x.ToString("0.###") + ", " + this.y.ToString("0.###") + ", " + this.z.ToString("0.###") + ")";
		}
	}

	public class Sprite : Object
	{
	}

	public static class Random
	{
		private static System.Random generator = new System.Random();

		public static int Range(int min, int max)
		{
			return Random.generator.Next(min, max);
		}
	}
}
