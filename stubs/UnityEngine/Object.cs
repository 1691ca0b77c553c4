// Stand-in for Unity's object model (Object, GameObject, Component, Behaviour, MonoBehaviour);
// not Unity's code. Destroy acts at once; the frame loop that calls the messages is Host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { DontRequireReceiver }

	public class Object
	{
		public string name;
		internal bool destroyed;

		/// <summary>Destroys now, or after t seconds; a destroyed object compares equal to null.</summary>
		public static void Destroy(Object obj, float t = 0f)
		{
			if (obj is null || obj.destroyed)
			{
				return;
			}
			if (t > 0f)
			{
				Host.Schedule(null, null, Time.time + t, () => Destroy(obj));
				return;
			}
			obj.DestroyNow();
		}

		internal virtual void DestroyNow() { destroyed = true; }

		public static implicit operator bool(Object o) { return !(o is null) && !o.destroyed; }

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = !a, bNull = !b;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }
	}

	public class GameObject : Object
	{
		private readonly List<Component> components = new List<Component>();
		public int layer;
		public bool activeSelf = true;
		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Host.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }

		public bool activeInHierarchy { get { return activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value) { activeSelf = value; }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		/// <summary>Adds the component and calls its Awake at once.</summary>
		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			c.name = name;
			components.Add(c);
			Host.Register(c);
			if (c is MonoBehaviour)
			{
				Host.Call(c, "Awake");
			}
			return c;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
			{
				if (c is T t)
				{
					return t;
				}
			}
			return default(T);
		}

		/// <summary>Calls the method of that name on every MonoBehaviour of the object.</summary>
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			foreach (Component c in components.ToArray())
			{
				if (c is MonoBehaviour && !c.destroyed)
				{
					Host.Call(c, methodName, value);
				}
			}
		}

		/// <summary>The first active object of that name, or null.</summary>
		public static GameObject Find(string name)
		{
			return Host.objects.Find(o => !o.destroyed && o.activeInHierarchy && o.name == name);
		}

		internal void Remove(Component c) { components.Remove(c); }

		/// <summary>Marks the object and its components destroyed without sending anything.</summary>
		internal void Drop()
		{
			destroyed = true;
			components.ForEach(c => c.destroyed = true);
		}

		internal override void DestroyNow()
		{
			destroyed = true;
			foreach (Transform child in new List<Transform>(transform.children))
			{
				child.gameObject.DestroyNow();
			}
			transform.parent = null;
			foreach (Component c in components.ToArray())
			{
				c.DestroyNow();
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Collider collider { get { return GetComponent<Collider>(); } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

		internal override void DestroyNow()
		{
			destroyed = true;
			gameObject.Remove(this);
			if (this is MonoBehaviour)
			{
				Host.Call(this, "OnDestroy");
			}
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>Runs the coroutine to its first yield now; yield null waits a frame, WaitForSeconds its seconds.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Host.Step(this, routine);
		}

		public void StartCoroutine(string methodName, object value = null)
		{
			MethodInfo m = Host.Find(GetType(), methodName);
			StartCoroutine((IEnumerator)m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value }));
		}

		/// <summary>Stops that same enumerator; a new enumerator of the same method stops nothing.</summary>
		public void StopCoroutine(IEnumerator routine)
		{
			Host.Cancel(this, routine);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			float at = Time.time + time;
			Action repeat = null;
			repeat = () =>
			{
				at += repeatRate;
				Host.Schedule(this, methodName, at, repeat);
				Host.Call(this, methodName);
			};
			Host.Schedule(this, methodName, at, repeat);
		}

		public void CancelInvoke(string methodName)
		{
			Host.Cancel(this, methodName);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
