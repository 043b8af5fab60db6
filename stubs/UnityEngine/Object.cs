// Stand-in for Unity 4's scene objects (Object, GameObject, Component, Behaviour, MonoBehaviour,
// Transform): only what the scripts in src/ call, plus what Engine needs to run them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string nombre;
		internal bool destroyed;

		public virtual string name { get { return nombre; } set { nombre = value; } }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = ((GameObject)original).Copy();
			copy.transform.position = position;
			return copy;
		}

		public static void Destroy(Object obj) { Engine.Destroy(obj, 0f); }

		public static void Destroy(Object obj, float t) { Engine.Destroy(obj, t); }

		public static void DestroyObject(Object obj, float t) { Engine.Destroy(obj, t); }

		internal Object Clone() { return (Object)MemberwiseClone(); }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool active = true;
		public string tag = "Untagged";
		public int layer;

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.Add(this);
		}

		public Transform transform { get { return GetComponent<Transform>(); } }

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value) { active = value; }

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c))
					return c;
			return null;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(r.m_Type0) == null)
					AddComponent(r.m_Type0);
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour && !c.destroyed)
					Engine.Call((MonoBehaviour)c, methodName, value);
		}

		/// Instantiate's copy: this object and its children, every component with its fields and
		/// its own lists, and references into the original's hierarchy pointed at the copy's
		/// counterparts, as Unity does.
		internal GameObject Copy()
		{
			Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
			GameObject copy = Copy(copies);
			copy.name = name + "(Clone)";
			foreach (Component k in copies.Values.OfType<Component>())
				for (Type t = k.GetType(); t != typeof(Object); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						object v = f.GetValue(k);
						Object w;
						if (v is ICollection && !(v is Array))
							f.SetValue(k, Activator.CreateInstance(v.GetType()));
						else if (v is Object && copies.TryGetValue((Object)v, out w))
							f.SetValue(k, w);
					}
			// The copied transforms' children lists start empty: each joins its copied parent's,
			// and the copy itself stands at the top.
			foreach (Transform t in copies.Values.OfType<Transform>())
				t.parent = t == copy.transform ? null : t.parent;
			return copy;
		}

		GameObject Copy(Dictionary<Object, Object> copies)
		{
			GameObject copy = new GameObject(name);
			copies[this] = copy;
			copy.components.Clear();
			copy.tag = tag;
			copy.layer = layer;
			copy.active = active;
			foreach (Component c in components)
			{
				Component k = (Component)c.Clone();
				k.gameObject = copy;
				if (k is MonoBehaviour)
					((MonoBehaviour)k).awoken = ((MonoBehaviour)k).started = false;
				copy.components.Add(k);
				copies[c] = k;
			}
			foreach (Transform child in transform.children)
				child.gameObject.Copy(copies);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public Animation animation { get { return GetComponent<Animation>(); } }

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public Collider collider { get { return GetComponent<Collider>(); } }

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void Invoke(string methodName, float time) { Engine.Invoke(this, methodName, time); }

		public static void print(object message) { Console.WriteLine(message); }
	}

	public class Transform : Component
	{
		Vector3 posicion;
		Transform padre;
		internal List<Transform> children = new List<Transform>();
		public Vector3 eulerAngles;
		public Vector3 localScale = new Vector3(1, 1, 1);

		/// The world position: its children move with it and keep their offsets.
		public Vector3 position
		{
			get { return posicion; }
			set
			{
				Vector3 paso = value - posicion;
				posicion = value;
				foreach (Transform child in children)
					child.position += paso;
			}
		}

		public Transform parent
		{
			get { return padre; }
			set
			{
				if (padre != null)
					padre.children.Remove(this);
				padre = value;
				if (value != null)
					value.children.Add(this);
			}
		}

		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }

		/// Moves along the object's own axes (Space.Self): Unity turns z first, then x, then y.
		public void Translate(Vector3 translation)
		{
			Vector3 v = Turn(translation, 0, 1, eulerAngles.z);
			v = Turn(v, 1, 2, eulerAngles.x);
			v = Turn(v, 2, 0, eulerAngles.y);
			position += v;
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			eulerAngles += new Vector3(xAngle, yAngle, zAngle);
		}

		static Vector3 Turn(Vector3 v, int a, int b, float degrees)
		{
			double r = degrees * Math.PI / 180, cos = Math.Cos(r), sin = Math.Sin(r);
			Vector3 w = v;
			w[a] = (float)(v[a] * cos - v[b] * sin);
			w[b] = (float)(v[a] * sin + v[b] * cos);
			return w;
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public Type m_Type0;

		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
	}
}
