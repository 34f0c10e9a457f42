// Stand-in for the game engine (namespace UnityEngine): the host's side of it. The host registers the
// levels, sets each frame's input and what touches what, and runs the frames: Awake, Start, the
// physics' messages, Update, coroutines, LateUpdate, OnGUI, then destroys and level loads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		// Wat de scripts loggen, standaard naar standard error
		public static TextWriter Log = Console.Error;

		// De invoer van dit frame, door de host gezet
		public static HashSet<KeyCode> Keys = new HashSet<KeyCode>();
		public static HashSet<string> Buttons = new HashSet<string>();
		public static Dictionary<string, float> Axes = new Dictionary<string, float>();
		public static HashSet<string> Clicks = new HashSet<string>();
		public static bool QuitRequested;

		internal static HashSet<string> s_ButtonsBefore = new HashSet<string>();
		internal static List<string> s_LevelNames = new List<string>();
		private static List<Action> s_LevelBuilders = new List<Action>();
		internal static int? s_PendingLevel;
		internal static bool s_Building;
		internal static List<GameObject> s_Objects = new List<GameObject>();
		internal static List<Object> s_Destroy = new List<Object>();
		private static List<Routine> s_Routines = new List<Routine>();
		private static List<Action> s_Touches = new List<Action>();
		private static int s_Frame;
		private static Dictionary<string, MethodInfo> s_Methods = new Dictionary<string, MethodInfo>();

		private class Routine
		{
			public MonoBehaviour Owner;
			public IEnumerator Body;
			public int Frame;
			public double ResumeAt;
			public Coroutine Handle = new Coroutine();
		}

		public static void AddLevel(string name, Action build)
		{
			s_LevelNames.Add(name);
			s_LevelBuilders.Add(build);
		}

		// Begint het spel opnieuw bij het gegeven level, met de tijd op 0
		public static void Start(int level)
		{
			Time.s_Time = 0;
			Time.timeScale = 1;
			s_Frame = 0;
			QuitRequested = false;
			Keys.Clear();
			Buttons.Clear();
			Axes.Clear();
			Clicks.Clear();
			s_ButtonsBefore.Clear();
			s_Destroy.Clear();
			s_Touches.Clear();
			Load(level);
		}

		public static IEnumerable<GameObject> Live()
		{
			return s_Objects.FindAll(go => !go.m_Destroyed && !go.m_Prefab);
		}

		// Een prefab staat niet in het level: alleen Instantiate maakt er kopieen van
		public static void MakePrefab(GameObject go)
		{
			go.m_Prefab = true;
			foreach (Transform child in go.transform.m_Children)
				MakePrefab(child.gameObject);
		}

		public static void Touch(GameObject a, GameObject b)
		{
			// Trigger and collision messages are sent here whether or not either object has a
			// Rigidbody; Unity sends them only when at least one of the pair has one.
			s_Touches.Add(() =>
			{
				Collider ca = a.collider, cb = b.collider;
				if (!Running(a) || !Running(b) || ca == null || cb == null)
					return;
				if (ca.isTrigger || cb.isTrigger)
				{
					Send(a, "OnTriggerEnter", cb);
					Send(b, "OnTriggerEnter", ca);
					return;
				}
				Send(a, "OnCollisionEnter", Hit(b, cb));
				Send(b, "OnCollisionEnter", Hit(a, ca));
			});
		}

		public static void Part(GameObject a, GameObject b)
		{
			s_Touches.Add(() =>
			{
				Collider ca = a.collider, cb = b.collider;
				if (!Running(a) || !Running(b) || ca == null || cb == null || !(ca.isTrigger || cb.isTrigger))
					return;
				Send(a, "OnTriggerExit", cb);
				Send(b, "OnTriggerExit", ca);
			});
		}

		private static Collision Hit(GameObject other, Collider others)
		{
			Collision collision = new Collision();
			collision.gameObject = other;
			ContactPoint contact = new ContactPoint();
			contact.otherCollider = others;
			collision.contacts = new ContactPoint[] { contact };
			return collision;
		}

		public static void Frame(double seconds)
		{
			s_Frame++;
			Time.deltaTime = (float)(seconds * Time.timeScale);
			Time.s_Time += seconds * Time.timeScale;

			foreach (MonoBehaviour mb in Scripts())
				if (!mb.m_Started && Running(mb))
				{
					Awake(mb);
					mb.m_Started = true;
					Call(mb, "Start");
				}
			List<Action> touches = new List<Action>(s_Touches);
			s_Touches.Clear();
			foreach (Action touch in touches)
				touch();
			// No FixedUpdate is ever called, and OnGUI below runs once a frame, whereas Unity
			// calls FixedUpdate in fixed time steps and OnGUI once per GUI event.
			Call("Update");
			foreach (Routine routine in new List<Routine>(s_Routines))
			{
				if (!routine.Owner)
					s_Routines.Remove(routine);
				else if (routine.Frame < s_Frame && Time.s_Time >= routine.ResumeAt && routine.Owner.gameObject.active && Resumes(routine) && !Step(routine))
					s_Routines.Remove(routine);
			}
			Call("LateUpdate");
			Call("OnGUI");

			foreach (Object obj in s_Destroy)
				Remove(obj);
			s_Destroy.Clear();
			if (s_PendingLevel.HasValue)
				Load(s_PendingLevel.Value);
			s_ButtonsBefore = new HashSet<string>(Buttons);
		}

		private static void Load(int level)
		{
			s_PendingLevel = null;
			foreach (GameObject go in s_Objects)
			{
				go.m_Destroyed = true;
				go.m_Components.ForEach(c => c.m_Destroyed = true);
			}
			s_Objects.Clear();
			s_Routines.Clear();
			Application.loadedLevel = level;
			s_Building = true;
			try
			{
				s_LevelBuilders[level]();
			}
			finally
			{
				s_Building = false;
			}
			foreach (MonoBehaviour mb in Scripts())
				Awake(mb);
		}

		private static void Remove(Object obj)
		{
			GameObject go = obj as GameObject;
			if (go == null)
			{
				Component component = (Component)obj;
				component.gameObject.m_Components.Remove(component);
				component.m_Destroyed = true;
				return;
			}
			foreach (Transform child in go.transform.m_Children)
				Remove(child.gameObject);
			foreach (Component component in go.m_Components)
				component.m_Destroyed = true;
			go.m_Destroyed = true;
			s_Objects.Remove(go);
		}

		private static List<MonoBehaviour> Scripts()
		{
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (GameObject go in Live())
				foreach (Component c in go.m_Components)
					if (c is MonoBehaviour)
						scripts.Add((MonoBehaviour)c);
			return scripts;
		}

		private static bool Running(GameObject go)
		{
			return go && go.active && !go.m_Prefab;
		}

		private static bool Running(MonoBehaviour mb)
		{
			return mb && mb.enabled && Running(mb.gameObject);
		}

		private static void Call(string message)
		{
			foreach (MonoBehaviour mb in Scripts())
				if (mb.m_Started && Running(mb))
					Call(mb, message);
		}

		internal static void Awake(GameObject go)
		{
			foreach (MonoBehaviour mb in go.m_Components.FindAll(c => c is MonoBehaviour))
				Awake(mb);
			foreach (Transform child in go.transform.m_Children)
				Awake(child.gameObject);
		}

		internal static void Awake(MonoBehaviour mb)
		{
			if (mb.m_Awoken || !mb.gameObject.active)
				return;
			mb.m_Awoken = true;
			Call(mb, "Awake");
		}

		internal static void Send(GameObject go, string message, params object[] args)
		{
			foreach (Component c in go.m_Components.ToArray())
				if (c is MonoBehaviour && Running((MonoBehaviour)c))
					Call((MonoBehaviour)c, message, args);
		}

		private static void Call(MonoBehaviour mb, string message, params object[] args)
		{
			MethodInfo method = Method(mb.GetType(), message, args.Length);
			if (method == null)
				return;
			try
			{
				IEnumerator routine = method.Invoke(mb, args) as IEnumerator;
				if (routine != null)
					StartCoroutine(mb, routine);
			}
			catch (TargetInvocationException e)
			{
				Report(mb, message, e.InnerException);
			}
		}

		private static MethodInfo Method(Type type, string name, int arguments)
		{
			string key = type.FullName + "." + name + "/" + arguments;
			MethodInfo found;
			if (s_Methods.TryGetValue(key, out found))
				return found;
			// A handler is matched only by name and parameter count, so an OnCollisionEnter
			// declared without its Collision parameter is never called here, although Unity calls
			// that form too.
			for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length == arguments)
						found = m;
			s_Methods[key] = found;
			return found;
		}

		private static void Report(MonoBehaviour mb, string message, Exception e)
		{
			Console.Error.WriteLine(e.GetType().Name + ": " + e.Message + " (" + mb.GetType().Name + "." + message + " on " + mb.gameObject.name + ")");
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			Routine routine = new Routine();
			routine.Owner = owner;
			routine.Body = body;
			if (Step(routine))
				s_Routines.Add(routine);
			return routine.Handle;
		}

		// Een coroutine die op een andere coroutine wacht, gaat pas verder als die klaar is
		private static bool Resumes(Routine routine)
		{
			Coroutine inner = routine.Body.Current as Coroutine;
			return inner == null || inner.m_Done;
		}

		// StopAllCoroutines: de coroutines van dit script lopen niet verder
		internal static void StopCoroutines(MonoBehaviour owner)
		{
			foreach (Routine routine in s_Routines)
				if (routine.Owner == owner)
					routine.Owner = null;
		}

		// Loopt tot de volgende yield; false als de coroutine klaar is
		private static bool Step(Routine routine)
		{
			try
			{
				routine.Handle.m_Done = !routine.Body.MoveNext();
			}
			catch (Exception e)
			{
				Report(routine.Owner, "coroutine", e);
				routine.Handle.m_Done = true;
			}
			if (routine.Handle.m_Done)
				return false;
			WaitForSeconds wait = routine.Body.Current as WaitForSeconds;
			routine.Frame = s_Frame;
			routine.ResumeAt = wait == null ? 0 : Time.s_Time + wait.m_Seconds;
			return true;
		}

		// Een kopie van het object en zijn kinderen, met de publieke velden van elk onderdeel
		internal static GameObject Copy(GameObject source, Transform parent)
		{
			GameObject copy = new GameObject(source.name);
			copy.transform.parent = parent;
			copy.active = source.active;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			foreach (Component c in source.m_Components)
			{
				if (c is Transform)
					continue;
				Component made = copy.Attach((Component)Activator.CreateInstance(c.GetType()));
				// Only public fields are copied; Unity's Instantiate also copies private fields
				// marked SerializeField.
				foreach (FieldInfo field in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
					field.SetValue(made, field.GetValue(c));
			}
			foreach (Transform child in source.transform.m_Children)
				Copy(child.gameObject, copy.transform);
			return copy;
		}

		public static KeyCode KeyFromName(string name)
		{
			KeyCode key;
			if (name.Length == 1 && char.IsDigit(name[0]))
				name = "Alpha" + name;
			return Enum.TryParse(name, true, out key) ? key : KeyCode.None;
		}
	}
}
