// Stand-in for the game engine (not the engine itself): it keeps the scene's objects, wakes the
// scripts and runs their messages frame by frame, as the engine would. A host builds the scenes
// in code, feeds input and calls Engine.Step; what the engine would draw or play is only recorded.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
		internal bool destroyed;

		public static implicit operator bool(Object o) { return !(o is null) && !o.destroyed; }
		public static bool operator ==(Object a, Object b) { return ReferenceEquals(a, b) || (!a && !b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object other) { return base.Equals(other); }
		public override int GetHashCode() { return base.GetHashCode(); }

		/// <summary>Carried out at the end of the frame (or t seconds of game time later).</summary>
		public static void Destroy(Object obj, float t = 0f) { Engine.destroys.Add((obj, Time.time + t)); }

		/// <summary>A copy of the object and its components with their field values, not yet awake.</summary>
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = new GameObject(original.name) { tag = original.tag, layer = original.layer };
			copy.activeSelf = original.activeSelf;
			foreach (Component c in original.components.Skip(1))
			{
				Component k = (Component)c.MemberwiseClone();
				k.gameObject = copy;
				if (k is MonoBehaviour m) m.awoken = m.started = false;
				copy.components.Add(k);
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		public bool activeSelf { get; internal set; } = true;
		public Transform transform { get; }
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name = "GameObject")
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy { get { return activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); } }

		/// <summary>Wakes or re-enables the scripts at once, or disables them.</summary>
		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			activeSelf = value;
			if (was == activeInHierarchy) return;
			foreach (MonoBehaviour m in Engine.ScriptsUnder(this))
			{
				if (value && !m.awoken) Engine.Wake(m);
				else if (m.enabled && m.awoken) Engine.Send(m, value ? "OnEnable" : "OnDisable");
			}
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
		public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }

		public void SendMessage(string methodName)
		{
			foreach (MonoBehaviour m in GetComponents<MonoBehaviour>()) Engine.Send(m, methodName);
		}

		static IEnumerable<GameObject> Active() { return Engine.objects.Where(o => o.activeInHierarchy).ToList(); }
		public static GameObject Find(string name) { return Active().FirstOrDefault(o => o.name == name); }
		public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
		public static GameObject FindGameObjectWithTag(string tag) { return Active().FirstOrDefault(o => o.tag == tag); }
		public static GameObject[] FindGameObjectsWithTag(string tag) { return Active().Where(o => o.tag == tag).ToArray(); }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value) return;
				isEnabled = value;
				if (this is MonoBehaviour m && m.awoken && gameObject.activeInHierarchy) Engine.Send(m, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void Invoke(string methodName, float time) { InvokeRepeating(methodName, time, 0f); }
		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.invokes.Add(new Engine.Call { owner = this, name = methodName, due = Time.time + time, rate = repeatRate });
		}
		public void CancelInvoke(string methodName)
		{
			foreach (Engine.Call c in Engine.invokes.Where(c => c.owner == this && c.name == methodName)) c.done = true;
		}

		/// <summary>Runs to its first yield now; then each frame after its wait is over.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Call c = new Engine.Call { owner = this, routine = routine };
			Engine.routines.Add(c);
			Engine.Advance(c);
		}
		public void StopAllCoroutines()
		{
			foreach (Engine.Call c in Engine.routines.Where(c => c.owner == this)) c.done = true;
		}
		public void StartCoroutine(string methodName)
		{
			StartCoroutine((IEnumerator)GetType().GetMethod(methodName, Engine.Any).Invoke(this, null));
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Time
	{
		/// <summary>The frame's seconds times timeScale.</summary>
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1f;
		/// <summary>Game time: the sum of deltaTime, so it stands still while timeScale is 0.</summary>
		public static float time { get; internal set; }
	}

	/// <summary>The host's side: scene builders, frames and a clean start.</summary>
	public static class Engine
	{
		internal const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		internal class Call
		{
			public MonoBehaviour owner;
			public string name;
			public float due, rate;
			public IEnumerator routine;
			public int frame;
			public bool done;
		}

		/// <summary>Builds the scene of that name in code, as the scene file would.</summary>
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Call> invokes = new List<Call>(), routines = new List<Call>();
		internal static readonly List<(Object obj, float due)> destroys = new List<(Object, float)>();
		internal static string levelToLoad;
		static int frame;

		/// <summary>One frame of the given seconds: wake and Start, physics, Update, invokes and
		/// coroutines, OnGUI, destroys, a level load, then this frame's input is cleared.</summary>
		public static void Step(float seconds)
		{
			frame++;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour m in Scripts()) if (!m.awoken && Live(m)) Wake(m);
			foreach (MonoBehaviour m in Scripts()) if (m.awoken && !m.started && m.enabled && Live(m)) { m.started = true; Send(m, "Start"); }
			Physics.Simulate();
			foreach (MonoBehaviour m in Scripts()) if (m.started && m.enabled && Live(m)) Send(m, "Update");
			foreach (Call c in invokes.ToList())
			{
				if (c.done || c.due > Time.time || c.owner.destroyed) continue;
				if (c.rate > 0f) c.due += c.rate; else c.done = true;
				Send(c.owner, c.name);
			}
			invokes.RemoveAll(c => c.done || c.owner.destroyed);
			foreach (Call c in routines.ToList())
			{
				if (!Live(c.owner)) c.done = true;
				else if (!c.done && frame > c.frame && Time.time >= c.due) Advance(c);
			}
			routines.RemoveAll(c => c.done);
			foreach (MonoBehaviour m in Scripts()) if (m.started && m.enabled && Live(m)) Send(m, "OnGUI");
			foreach (var d in destroys.Where(d => d.due <= Time.time).ToList())
			{
				destroys.Remove(d);
				d.obj.destroyed = true;
				if (d.obj is Component c) c.gameObject.components.Remove(c);
				if (!(d.obj is GameObject go)) continue;
				go.transform.parent?.children.Remove(go.transform);
				foreach (GameObject o in ObjectsUnder(go)) MarkDestroyed(o);
			}
			objects.RemoveAll(o => o.destroyed);
			if (levelToLoad != null)
			{
				string level = levelToLoad;
				Clear();
				Application.loadedLevelName = level;
				if (scenes.TryGetValue(level, out Action build)) build();
			}
			Input.Clear();
		}

		/// <summary>Steps frames of the given length until the seconds have passed.</summary>
		public static void Run(float seconds, float frameSeconds = 0.02f)
		{
			for (float t = 0f; t < seconds - 0.0001f; t += frameSeconds) Step(frameSeconds);
		}

		/// <summary>An empty scene, no builders, and the stand-in's own state as at start-up.</summary>
		public static void Reset()
		{
			Clear();
			scenes.Clear();
			Time.time = Time.deltaTime = 0f;
			Time.timeScale = 1f;
			PlayerPrefs.values.Clear();
			Input.Clear();
			Application.loadedLevelName = null;
			Application.openedURL = null;
			GUI.matrix = Matrix4x4.identity;
			Screen.width = 1024;
			Screen.height = 768;
		}

		static void Clear()
		{
			foreach (GameObject o in objects) MarkDestroyed(o);
			objects.Clear();
			invokes.Clear();
			routines.Clear();
			destroys.Clear();
			Physics.touching.Clear();
			levelToLoad = null;
		}

		static void MarkDestroyed(GameObject go)
		{
			go.destroyed = true;
			foreach (Component c in go.components) c.destroyed = true;
		}

		internal static bool Live(Component c) { return c && c.gameObject.activeInHierarchy; }

		internal static List<MonoBehaviour> Scripts() { return objects.SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList(); }

		internal static IEnumerable<GameObject> ObjectsUnder(GameObject go)
		{
			return go.transform.children.SelectMany(t => ObjectsUnder(t.gameObject)).Prepend(go).ToList();
		}

		internal static IEnumerable<MonoBehaviour> ScriptsUnder(GameObject go)
		{
			return go.GetComponents<MonoBehaviour>().Concat(go.transform.children.Where(t => t.gameObject.activeSelf).SelectMany(t => ScriptsUnder(t.gameObject)));
		}

		internal static void Wake(MonoBehaviour m)
		{
			m.awoken = true;
			Send(m, "Awake");
			if (m.enabled) Send(m, "OnEnable");
		}

		internal static void Advance(Call c)
		{
			if (!c.routine.MoveNext()) { c.done = true; return; }
			c.frame = frame;
			c.due = c.routine.Current is WaitForSeconds w ? Time.time + w.seconds : 0f;
		}

		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>Calls the script's message of that name, public or private, if it has one.</summary>
		internal static void Send(MonoBehaviour m, string name, object argument = null)
		{
			if (!methods.TryGetValue((m.GetType(), name), out MethodInfo method))
				methods[(m.GetType(), name)] = method = m.GetType().GetMethod(name, Any);
			if (method == null) return;
			object[] args = method.GetParameters().Length == 1 ? new[] { argument } : null;
			method.Invoke(m, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}
}
