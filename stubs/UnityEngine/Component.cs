// Part of the stand-in for the game engine: components and the scripts' base class.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public string tag
		{
			get { return gameObject.tag; }
		}

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public AudioSource audio
		{
			get { return GetComponent<AudioSource>(); }
		}

		public Rigidbody2D rigidbody2D
		{
			get { return GetComponent<Rigidbody2D>(); }
		}

		public GUITexture guiTexture
		{
			get { return GetComponent<GUITexture>(); }
		}

		public GUIText guiText
		{
			get { return GetComponent<GUIText>(); }
		}

		public ParticleSystem particleSystem
		{
			get { return GetComponent<ParticleSystem>(); }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		public T[] GetComponents<T>() where T : Component
		{
			return gameObject.components.OfType<T>().ToArray();
		}

		/// <summary>
		/// This object's components and those of all its children, depth first.
		/// </summary>
		public T[] GetComponentsInChildren<T>() where T : Component
		{
			return Engine.Hierarchy(gameObject).SelectMany(go => go.components.OfType<T>()).ToArray();
		}

		/// <summary>
		/// The first on this object, else on its parents upwards.
		/// </summary>
		public T GetComponentInParent<T>() where T : Component
		{
			for (Transform t = transform; t != null; t = t.parent)
			{
				T c = t.GetComponent<T>();
				if (c != null)
					return c;
			}
			return null;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		/// <summary>
		/// Calls the named method after the delay, in scaled time.
		/// </summary>
		public void Invoke(string methodName, float time)
		{
			Engine.Schedule(this, time, () => Engine.Call(this, methodName, null), methodName);
		}

		/// <summary>
		/// Drops this script's pending Invoke calls of the named method.
		/// </summary>
		public void CancelInvoke(string methodName)
		{
			Engine.Cancel(this, methodName);
		}

		/// <summary>
		/// Runs the named method up to its first yield now, the rest as its waits end.
		/// </summary>
		public void StartCoroutine(string methodName)
		{
			Engine.Resume(this, (IEnumerator)Engine.Call(this, methodName, null));
		}

		public static void print(object message)
		{
			System.Console.WriteLine(message);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	[System.AttributeUsage(System.AttributeTargets.Field)]
	public sealed class HideInInspector : System.Attribute
	{
	}

	/// <summary>
	/// Position is the world position; moving a parent moves its children by the same amount.
	/// </summary>
	public class Transform : Component
	{
		Vector3 _position;
		Transform _parent;
		internal List<Transform> children = new List<Transform>();

		public Quaternion rotation;

		public Vector3 position
		{
			get { return _position; }
			set
			{
				Vector3 move = value - _position;
				_position = value;
				foreach (Transform child in children)
					child.position = child._position + move;
			}
		}

		/// <summary>
		/// Setting it keeps the world position.
		/// </summary>
		public Transform parent
		{
			get { return _parent; }
			set
			{
				_parent?.children.Remove(this);
				_parent = value;
				_parent?.children.Add(this);
			}
		}
	}
}
