// Part of the stand-in for the game engine: the base of every engine object, game objects and components.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		/// <summary>
		/// False for null and for an object that has left the scene.
		/// </summary>
		public static implicit operator bool(Object o)
		{
			return o is not null && !o.destroyed;
		}

		internal Object Copy()
		{
			return (Object)MemberwiseClone();
		}

		/// <summary>
		/// The object leaves at the end of the frame; null is ignored.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj is not null)
				Engine.toDestroy.Add(obj);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Engine.Clone((GameObject)original, position, rotation);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.kept = true;
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		internal bool active = true;
		internal bool kept;
		internal List<Component> components = new List<Component>();

		/// <summary>
		/// For the host: a new object in the current scene, woken with the next frame.
		/// </summary>
		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public Transform transform { get; internal set; }

		public bool activeSelf
		{
			get { return active; }
		}

		internal bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			active = value;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
				if (c is T t)
					return t;
			return null;
		}

		/// <summary>
		/// For the host: the component is woken with the next frame, after its fields are set. As
		/// from a scene file, a script's public arrays and strings start empty, not null.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour)
			{
				Engine.scripts.Add(typeof(T));
				foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
					if (f.FieldType.IsArray && f.GetValue(c) == null)
						f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
					else if (f.FieldType == typeof(string) && f.GetValue(c) == null)
						f.SetValue(c, string.Empty);
			}
			return c;
		}

		/// <summary>
		/// The first active object with the tag, in creation order.
		/// </summary>
		public static GameObject FindWithTag(string tag)
		{
			foreach (GameObject go in Engine.scene)
				if (go.tag == tag && go.activeInHierarchy)
					return go;
			return null;
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return FindWithTag(tag);
		}

		/// <summary>
		/// For the host: calls the named method, private ones too, on every script of this active object.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			Engine.Send(this, methodName, value);
		}
	}
}
