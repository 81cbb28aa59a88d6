// Stand-in for the Unity engine's object model (Object, Component, Behaviour, MonoBehaviour, GameObject,
// Transform): the members the game's scripts call; Engine.cs runs them frame by frame.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal string objName = "";
		internal bool destroyed;

		public virtual string name { get { return objName; } set { objName = value; } }

		public static void Destroy(Object obj) { Engine.toDestroy.Add(obj); }

		public static void DontDestroyOnLoad(Object obj)
		{
			// Unity only honours this for root objects and their components, while this stub walks
			// up to the root and keeps that root, so a child keeps its whole tree here.
			GameObject go = obj as GameObject ?? ((Component)obj).go;
			go.transform.root.go.keep = true;
		}

		public static Object Instantiate(Object original) { return Engine.Instantiate(original); }
	}

	public class Component : Object
	{
		internal GameObject go;

		public override string name { get { return go.name; } set { go.name = value; } }
		public Transform transform { get { return go.transform; } }
		public GameObject gameObject { get { return go; } }
		public string tag { get { return go.tagName; } }
		public void SendMessage(string methodName) { Engine.Send(go, methodName, null, false, true); }
		public void SendMessage(string methodName, object value) { Engine.Send(go, methodName, value, true, true); }
		public Component GetComponent(string type) { return go.GetComponent(type); }
		public Component GetComponent(Type type) { return go.Get(type); }
		public T GetComponent<T>() where T : Component { return (T)go.Get(typeof(T)); }
		public AudioSource audio { get { return go.audio; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public bool active { get { return go.activeSelf; } set { go.SetActive(value); } }
	}

	public class Behaviour : Component
	{
		internal bool isEnabled = true;
		public bool enabled { internal get { return isEnabled; } set { isEnabled = value; } }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public static void print(object message) { Debug.Log(message); }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> comps = new List<Component>();
		internal bool activeSelf = true;
		internal bool keep;
		internal string tagName = "Untagged";

		internal GameObject(string name)
		{
			objName = name;
			comps.Add(new Transform { go = this });
		}

		public Transform transform { get { return (Transform)comps[0]; } }
		public AudioSource audio { get { return (AudioSource)Get(typeof(AudioSource)); } }
		public bool active { set { SetActive(value); } }
		public void SendMessage(string methodName) { Engine.Send(this, methodName, null, false, true); }
		public void SendMessage(string methodName, object value) { Engine.Send(this, methodName, value, true, true); }

		public void SetActive(bool value)
		{
			activeSelf = value;
			if (value) Engine.AwakeTree(this);
		}

		public Component GetComponent(string type) { return comps.Find(c => c.GetType().Name == type); }

		public Component AddComponent(string className) { return Add(Engine.FindType(className)); }

		internal Component Get(Type type) { return comps.Find(type.IsInstanceOfType); }

		internal T Add<T>() where T : Component { return (T)Add(typeof(T)); }

		internal Component Add(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.go = this;
			comps.Add(c);
			if (inScene && activeInHierarchy) Engine.Awake(c);
			return c;
		}

		internal bool activeInHierarchy
		{
			get { return activeSelf && (transform.par == null || transform.par.go.activeInHierarchy); }
		}

		internal bool inScene { get { return !destroyed && Engine.roots.Contains(transform.root.go); } }
	}

	public sealed class Transform : Component
	{
		internal Vector3 lpos;
		internal Quaternion lrot = Quaternion.identity;
		internal Vector3 lscale = new Vector3(1, 1, 1);
		internal Transform par;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get { return lpos; } set { lpos = value; } }
		public Quaternion localRotation { get { return lrot; } set { lrot = value; } }
		public Vector3 localScale { internal get { return lscale; } set { lscale = value; } }
		public Transform root { get { return par == null ? this : par.root; } }

		public Vector3 position
		{
			get { return par == null ? lpos : par.TransformPoint(lpos); }
			set { lpos = par == null ? value : par.InverseTransformPoint(value); }
		}

		internal Quaternion rotation { get { return par == null ? lrot : Quaternion.Mul(par.rotation, lrot); } }

		internal Vector3 TransformPoint(Vector3 p)
		{
			return Vector3.Add(position, Quaternion.Rotate(rotation, new Vector3(p.x * lscale.x, p.y * lscale.y, p.z * lscale.z)));
		}

		internal Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 v = Quaternion.Rotate(Quaternion.Inverse(rotation), Vector3.Add(p, position * -1));
			return new Vector3(v.x / lscale.x, v.y / lscale.y, v.z / lscale.z);
		}

		public Transform parent
		{
			get { return par; }
			set
			{
				Vector3 wpos = position;
				Quaternion wrot = rotation;
				bool scene = go.inScene;
				if (par != null) par.children.Remove(this);
				else Engine.roots.Remove(go);
				par = value;
				if (par != null) par.children.Add(this);
				else if (scene) Engine.roots.Add(go);
				position = wpos;
				lrot = par == null ? wrot : Quaternion.Mul(Quaternion.Inverse(par.rotation), wrot);
			}
		}

		/// <summary>
		/// Only direct children whose name equals the argument match; unlike Unity's
		/// Transform.Find, a path with slashes is not followed into grandchildren.
		/// </summary>
		public Transform Find(string childName) { return children.Find(c => c.name == childName); }
		public Transform FindChild(string childName) { return Find(childName); }
		public void Translate(Vector3 translation) { lpos = Vector3.Add(lpos, Quaternion.Rotate(lrot, translation)); }
		public void Rotate(Vector3 eulerAngles) { lrot = Quaternion.Mul(lrot, Quaternion.Euler(eulerAngles)); }
	}
}
