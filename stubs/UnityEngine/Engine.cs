// Stand-in for the Unity engine's player loop: the host-facing calls (build a scene, run a frame, queue input,
// click, deliver a contact, read the log) and the engine's own work behind the scripts' calls (messages by
// name, Awake/Start/Update/OnGUI, deferred Destroy, Instantiate as a deep copy, LoadLevel).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	internal static class Engine
	{
		internal static readonly List<GameObject> roots = new List<GameObject>();
		internal static readonly List<Object> toDestroy = new List<Object>();
		internal static readonly List<string> log = new List<string>();
		internal static Action<string> output;
		internal static Action<string> buildScene;
		internal static string scene, pendingLevel;
		internal static bool quit;

		internal static void Log(string line)
		{
			log.Add(line);
			if (output != null) output(line);
		}

		// ---- the host's calls ----

		internal static void LoadScene(string name)
		{
			foreach (GameObject go in roots.ToArray()) if (!go.keep) Kill(go);
			Time.levelTime = 0;
			scene = name;
			buildScene(name);
		}

		internal static GameObject Add(GameObject go)
		{
			roots.Add(go);
			AwakeTree(go);
			return go;
		}

		internal static void Reset()
		{
			foreach (GameObject go in roots.ToArray()) Kill(go);
			toDestroy.Clear();
			log.Clear();
			Resources.prefabs.Clear();
			PlayerPrefs.values.Clear();
			Input.down.Clear(); Input.queued.Clear();
			Input.current = new Touch[0];
			Input.mouseUp = false;
			GUI.click = null;
			Time.levelTime = Time.realTime = 0;
			Time.scale = 1;
			pendingLevel = null;
			quit = false;
		}

		internal static void Swipe(float dx, float dy)
		{
			Input.queued.Enqueue(new[] { new Touch { touchPhase = TouchPhase.Began } });
			Input.queued.Enqueue(new[] { new Touch { touchPhase = TouchPhase.Moved, delta = new Vector2(dx, dy) } });
			Input.queued.Enqueue(new[] { new Touch { touchPhase = TouchPhase.Ended } });
		}

		// A tap on a phone: a touch (Began, then Ended) and the mouse-up Unity makes of it.
		internal static void Tap()
		{
			Input.mouseUp = true;
			Input.queued.Enqueue(new[] { new Touch { touchPhase = TouchPhase.Began } });
			Input.queued.Enqueue(new[] { new Touch { touchPhase = TouchPhase.Ended } });
		}

		// Clicks the button where no button drawn before it covers it (the first button under a click takes it);
		// where the placeholder art leaves it wholly covered, the click goes to the button by its place in the order.
		// As in Unity, the click is also the frame's mouse-up.
		internal static void Click(int button)
		{
			Input.mouseUp = true;
			List<Rect> buttons = GUI.drawn.Where(d => d.kind == "button").Select(d => d.rect).ToList();
			Rect r = buttons[button];
			GUI.clickButton = button;
			for (int i = -1; i < 10 * 10; i++)
			{
				Vector2 p = new Vector2(r.x + r.width * (i < 0 ? 0.5f : (i % 10 + 0.5f) / 10), r.y + r.height * (i < 0 ? 0.5f : (i / 10 + 0.5f) / 10));
				if (!buttons.Take(button).Any(b => b.Contains(p))) { GUI.click = p; GUI.clickButton = -1; break; }
			}
			Frame();
		}

		// As in Unity, no trigger where either collider is disabled or its object inactive.
		internal static void Contact(GameObject a, GameObject b)
		{
			if (!Touchable(a) || !Touchable(b)) return;
			Send(a, "OnTriggerEnter", b.Get(typeof(Collider)), true, false);
			Send(b, "OnTriggerEnter", a.Get(typeof(Collider)), true, false);
		}

		private static bool Touchable(GameObject go)
		{
			Collider c = (Collider)go.Get(typeof(Collider));
			return go.activeInHierarchy && c != null && c.isEnabled;
		}

		internal static void Frame()
		{
			Input.current = Input.queued.Count > 0 ? Input.queued.Dequeue() : new Touch[0];
			List<MonoBehaviour> all = Behaviours();
			foreach (MonoBehaviour b in all)
				if (!b.started && Live(b)) { b.started = true; Call(b, "Start", null, false); }
			foreach (MonoBehaviour b in all) if (b.started && Live(b)) Call(b, "Update", null, false);
			GUI.drawn = new List<GUI.Drawn>();
			GUI.clickTaken = false;
			GUI.buttons = 0;
			// OnGUI runs once per frame for each live script here, where Unity calls it at least
			// for a Layout and a Repaint event and again for input events.
			foreach (MonoBehaviour b in Behaviours())
				if (b.started && Live(b)) { GUI.groups.Clear(); Call(b, "OnGUI", null, false); }
			foreach (Object o in toDestroy.ToArray())
			{
				if (o is GameObject) Kill((GameObject)o);
				else if (o is Component && !(o is Transform)) { ((Component)o).go.comps.Remove((Component)o); o.destroyed = true; }
			}
			toDestroy.Clear();
			Input.down.Clear();
			Input.mouseUp = false;
			GUI.click = null;
			GUI.clickButton = -1;
			Time.levelTime += Time.deltaTime;
			Time.realTime += Time.step;
			if (pendingLevel != null)
			{
				string level = pendingLevel;
				pendingLevel = null;
				Log("LoadLevel " + level);
				LoadScene(level);
			}
		}

		// ---- the engine's work behind the scripts ----

		private static bool Live(MonoBehaviour b)
		{
			return !b.destroyed && b.awoken && b.isEnabled && b.go.activeInHierarchy && b.go.inScene;
		}

		private static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject root in roots.ToArray()) Collect(root.transform, list);
			return list;
		}

		private static void Collect(Transform t, List<MonoBehaviour> list)
		{
			if (!t.go.activeSelf) return;
			list.AddRange(t.go.comps.OfType<MonoBehaviour>());
			foreach (Transform c in t.children.ToArray()) Collect(c, list);
		}

		private static void Kill(GameObject go)
		{
			if (go.transform.par != null) go.transform.par.children.Remove(go.transform);
			roots.Remove(go);
			MarkDestroyed(go);
		}

		private static void MarkDestroyed(GameObject go)
		{
			go.destroyed = true;
			foreach (Component c in go.comps) c.destroyed = true;
			foreach (Transform c in go.transform.children) MarkDestroyed(c.go);
		}

		internal static void Awake(Component c)
		{
			MonoBehaviour b = c as MonoBehaviour;
			if (b != null && !b.awoken) { b.awoken = true; Call(b, "Awake", null, false); }
			AudioSource a = c as AudioSource;
			if (a != null && a.playOnAwake) a.Play();
		}

		internal static void AwakeTree(GameObject go)
		{
			if (!go.inScene || !go.activeInHierarchy) return;
			foreach (Component c in go.comps.ToArray()) Awake(c);
			foreach (Transform t in go.transform.children.ToArray()) AwakeTree(t.go);
		}

		internal static void Send(GameObject go, string message, object value, bool hasValue, bool requireReceiver)
		{
			bool received = false;
			foreach (MonoBehaviour b in go.comps.OfType<MonoBehaviour>().ToArray())
				received |= Call(b, message, value, hasValue);
			if (!received && requireReceiver) Log("SendMessage " + message + " has no receiver!");
		}

		private static bool Call(MonoBehaviour b, string message, object value, bool hasValue)
		{
			MethodInfo m = null;
			for (Type t = b.GetType(); m == null && t != typeof(MonoBehaviour); t = t.BaseType)
				m = t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.Where(x => x.Name == message && x.GetParameters().Length <= 1)
					.OrderBy(x => x.GetParameters().Length == (hasValue ? 1 : 0) ? 0 : 1).FirstOrDefault();
			if (m == null) return false;
			ParameterInfo[] ps = m.GetParameters();
			object[] args = new object[ps.Length];
			if (ps.Length == 1)
			{
				Type pt = ps[0].ParameterType;
				args[0] = value == null || pt.IsInstanceOfType(value) ? value : Convert.ChangeType(value, pt);
				if (args[0] == null && pt.IsValueType) args[0] = Activator.CreateInstance(pt);
			}
			try { m.Invoke(b, args); }
			catch (TargetInvocationException e)
			{
				Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " (" + b.GetType().Name + "." + message + ")\n" + e.InnerException.StackTrace);
			}
			return true;
		}

		// Unity looks in the game's script assembly (here "Game") and every other one loaded.
		internal static Type FindType(string className)
		{
			Assembly.Load("Game");
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
				foreach (Type t in a.GetTypes())
					if (t.Name == className && typeof(Component).IsAssignableFrom(t)) return t;
			throw new ArgumentException("AddComponent: no class named " + className);
		}

		internal static Camera MainCamera()
		{
			// Any Camera on an active object tagged MainCamera is returned here, even if that
			// Camera is disabled, where Unity's Camera.main takes only the first enabled one.
			foreach (GameObject root in roots) { Camera c = FindCamera(root.transform); if (c != null) return c; }
			return null;
		}

		private static Camera FindCamera(Transform t)
		{
			if (!t.go.activeSelf) return null;
			if (t.go.tagName == "MainCamera" && t.go.Get(typeof(Camera)) != null) return (Camera)t.go.Get(typeof(Camera));
			foreach (Transform c in t.children) { Camera found = FindCamera(c); if (found != null) return found; }
			return null;
		}

		internal static Object Instantiate(Object original)
		{
			GameObject source = original as GameObject ?? ((Component)original).go;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = CopyTree(source, map);
			copy.name = source.name + "(Clone)";
			foreach (KeyValuePair<Object, Object> kv in map)
				if (kv.Key is Component && !(kv.Key is Transform)) CopyFields(kv.Key, kv.Value, map);
			copy.transform.lpos = source.transform.position;
			copy.transform.lrot = source.transform.rotation;
			Add(copy);
			return map[original];
		}

		private static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(source.name) { activeSelf = source.activeSelf, tagName = source.tagName };
			map[source] = copy;
			map[source.transform] = copy.transform;
			copy.transform.lpos = source.transform.lpos;
			copy.transform.lrot = source.transform.lrot;
			copy.transform.lscale = source.transform.lscale;
			foreach (Component c in source.comps.Skip(1))
			{
				Component n = (Component)Activator.CreateInstance(c.GetType());
				n.go = copy;
				copy.comps.Add(n);
				map[c] = n;
			}
			foreach (Transform child in source.transform.children)
			{
				GameObject c = CopyTree(child.go, map);
				c.transform.par = copy.transform;
				copy.transform.children.Add(c.transform);
			}
			return copy;
		}

		private static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
		{
			for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType)
			{
				if (t == typeof(MonoBehaviour)) continue;
				// Every instance field that is not readonly is copied, private fields included.
				// Unity's Instantiate copies only serialized fields and leaves the rest at their
				// initializer values.
				foreach (FieldInfo f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
					if (!f.IsInitOnly) f.SetValue(to, Remap(f.GetValue(from), map));
			}
		}

		private static object Remap(object value, Dictionary<Object, Object> map)
		{
			Object o = value as Object;
			if (o != null && map.ContainsKey(o)) return map[o];
			// A Material from outside the copied tree becomes a new one that keeps only its
			// colour, where Unity's clone keeps a reference to the same material.
			if (value is Material) return new Material { color = ((Material)value).color };
			System.Array array = value as System.Array;
			if (array == null) return value;
			System.Array copy = (System.Array)array.Clone();
			for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
			return copy;
		}
	}
}
