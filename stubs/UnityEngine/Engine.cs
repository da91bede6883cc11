// Stand-in for the Unity engine: the player loop that the host drives.
// Not a Unity type: the host (example/, tests) builds a scene, then calls Activate and Step.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		private class Invocation
		{
			internal MonoBehaviour target;
			internal string method;
			internal float due;
			internal float repeat;
		}

		private static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();

		private static List<Invocation> invocations = new List<Invocation>();

		private static List<Coroutine> coroutines = new List<Coroutine>();

		internal static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

		private static HashSet<KeyCode> keysPressed = new HashSet<KeyCode>();

		internal static int frame;

		// While true, new components and activations wait for Activate, as a scene does while it loads.
		public static bool Loading { get; set; }

		public static bool QuitRequested { get; internal set; }

		// Clears every object, timer, coroutine, key and setting: a fresh start of the player.
		public static void Reset()
		{
			behaviours.Clear();
			invocations.Clear();
			coroutines.Clear();
			keysDown.Clear();
			keysPressed.Clear();
			frame = 0;
			QuitRequested = false;
			Time.Reset();
			PlayerPrefs.Unload();
			WebCamTexture.Reset();
			Debug.Lines.Clear();
		}

		// Ends the scene's loading: Awake and OnEnable for every active component, in creation order.
		public static void Activate()
		{
			Loading = false;
			foreach (MonoBehaviour b in behaviours.ToList())
			{
				Refresh(b);
			}
		}

		public static void PressKey(KeyCode key)
		{
			keysPressed.Add(key);
		}

		public static void Pause(bool paused)
		{
			foreach (MonoBehaviour b in behaviours.ToList().Where(IsRunning))
			{
				SendMessage(b, "OnApplicationPause", paused);
			}
		}

		// One frame: Start, Update, due invokes, resumed coroutines, end of frame.
		public static void Step(float deltaTime)
		{
			frame++;
			Time.Advance(deltaTime);
			keysDown = keysPressed;
			keysPressed = new HashSet<KeyCode>();
			foreach (MonoBehaviour b in behaviours.ToList().Where(IsRunning))
			{
				if (!b.started && IsRunning(b))
				{
					b.started = true;
					SendMessage(b, "Start");
				}
			}
			foreach (MonoBehaviour b in behaviours.ToList().Where(b => b.started))
			{
				if (IsRunning(b))
				{
					SendMessage(b, "Update");
				}
			}
			RunInvocations();
			ResumeCoroutines(false);
			ResumeCoroutines(true);
			keysDown.Clear();
		}

		// Runs frames of the given length until the time has passed in unscaled time.
		public static void Run(float seconds, float deltaTime = 0.02f)
		{
			for (float t = 0f; t < seconds && !QuitRequested; t += deltaTime)
			{
				Step(deltaTime);
			}
		}

		internal static bool IsRunning(MonoBehaviour b)
		{
			return Object.Alive(b) && b.enabled && b.gameObject.activeInHierarchy;
		}

		internal static void Register(Component c)
		{
			if (c is MonoBehaviour b)
			{
				behaviours.Add(b);
			}
		}

		internal static void Refresh(GameObject root)
		{
			if (Loading)
			{
				return;
			}
			foreach (GameObject go in root.Tree().ToList())
			{
				foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList())
				{
					Refresh(b);
				}
			}
		}

		private static void Refresh(MonoBehaviour b)
		{
			if (b.destroyed)
			{
				return;
			}
			bool active = b.gameObject.activeInHierarchy;
			if (active && !b.awakened)
			{
				b.awakened = true;
				SendMessage(b, "Awake");
			}
			bool running = active && b.enabled;
			if (running && !b.enabledState)
			{
				b.enabledState = true;
				SendMessage(b, "OnEnable");
			}
			else if (!running && b.enabledState)
			{
				b.enabledState = false;
				SendMessage(b, "OnDisable");
			}
			if (!active)
			{
				StopCoroutines(b);
			}
		}

		internal static MethodInfo FindMethod(Type type, string name, int parameters = 0)
		{
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == name && x.GetParameters().Length == parameters);
				if (m != null)
				{
					return m;
				}
			}
			return null;
		}

		private static void SendMessage(MonoBehaviour b, string message, params object[] args)
		{
			MethodInfo m = FindMethod(b.GetType(), message, args.Length);
			if (m != null)
			{
				Call(b, m, args);
			}
		}

		private static object Call(MonoBehaviour b, MethodInfo m, object[] args)
		{
			try
			{
				return m.Invoke(b, args);
			}
			catch (TargetInvocationException e)
			{
				LogException(e.InnerException);
				return null;
			}
		}

		internal static void LogException(Exception e)
		{
			string trace = e.StackTrace ?? string.Empty;
			int newLine = trace.IndexOf('\n');
			Debug.LogError(e.GetType().Name + ": " + e.Message + " " + (newLine > 0 ? trace.Substring(0, newLine) : trace).Trim());
		}

		internal static void Schedule(MonoBehaviour b, string method, float time, float repeat)
		{
			if (FindMethod(b.GetType(), method) == null)
			{
				Debug.LogError("Trying to Invoke method: " + b.GetType().Name + "." + method + " couldn't be called.");
				return;
			}
			invocations.Add(new Invocation { target = b, method = method, due = Time.time + time, repeat = repeat });
		}

		internal static void CancelInvokes(MonoBehaviour b, string method)
		{
			invocations.RemoveAll(i => i.target == (object)b && (method == null || i.method == method));
		}

		private static void RunInvocations()
		{
			foreach (Invocation i in invocations.Where(x => x.due <= Time.time).OrderBy(x => x.due).ToList())
			{
				if (!invocations.Contains(i))
				{
					continue;
				}
				if (i.repeat > 0f)
				{
					i.due += i.repeat;
				}
				else
				{
					invocations.Remove(i);
				}
				Call(i.target, FindMethod(i.target.GetType(), i.method), new object[0]);
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine co = new Coroutine { owner = owner };
			co.stack.Push(routine);
			coroutines.Add(co);
			Advance(co);
			return co;
		}

		internal static void StopCoroutines(MonoBehaviour owner)
		{
			foreach (Coroutine co in coroutines.Where(c => c.owner == (object)owner).ToList())
			{
				co.done = true;
				coroutines.Remove(co);
			}
		}

		private static bool IsReady(Coroutine co, bool endOfFrame)
		{
			object wait = co.waitingOn;
			if (wait is WaitForEndOfFrame)
			{
				return endOfFrame;
			}
			if (endOfFrame)
			{
				return false;
			}
			if (wait is WaitForSeconds)
			{
				return Time.time >= co.readyTime;
			}
			if (wait is WWW www)
			{
				return www.isDone;
			}
			if (wait is Coroutine other)
			{
				return other.done;
			}
			return frame >= co.readyFrame;
		}

		private static void ResumeCoroutines(bool endOfFrame)
		{
			foreach (Coroutine co in coroutines.ToList())
			{
				if (!co.done && IsReady(co, endOfFrame))
				{
					Advance(co);
				}
			}
		}

		private static void Advance(Coroutine co)
		{
			while (!co.done)
			{
				IEnumerator top = co.stack.Peek();
				bool moved;
				try
				{
					moved = top.MoveNext();
				}
				catch (Exception e)
				{
					LogException(e);
					moved = false;
					co.stack.Clear();
				}
				if (co.done)
				{
					return;
				}
				if (!moved)
				{
					if (co.stack.Count > 0)
					{
						co.stack.Pop();
					}
					if (co.stack.Count == 0)
					{
						co.done = true;
						coroutines.Remove(co);
					}
					continue;
				}
				object current = top.Current;
				if (current is IEnumerator nested)
				{
					co.stack.Push(nested);
					continue;
				}
				co.waitingOn = current;
				co.readyFrame = frame + 1;
				if (current is WaitForSeconds w)
				{
					co.readyTime = Time.time + w.seconds;
				}
				return;
			}
		}

		internal static Object Clone(Object original, Transform parent)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<object, object> map = new Dictionary<object, object>();
			bool loading = Loading;
			Loading = true;
			GameObject clone = CloneTree(source, map);
			clone.name = source.name + "(Clone)";
			foreach (KeyValuePair<object, object> pair in map.Where(p => p.Key is Component).ToList())
			{
				CopyFields(pair.Key, pair.Value, map);
			}
			clone.transform.SetParent(parent);
			Loading = loading;
			Refresh(clone);
			return original is GameObject ? clone : (Object)map[original];
		}

		private static GameObject CloneTree(GameObject source, Dictionary<object, object> map)
		{
			GameObject clone = new GameObject(source.name);
			clone.SetActive(source.activeSelf);
			map[source] = clone;
			foreach (Component c in source.components)
			{
				Component copy = c is RectTransform ? clone.transform : clone.AddComponent(c.GetType());
				map[c] = copy;
			}
			foreach (Transform child in source.transform.children)
			{
				CloneTree(child.gameObject, map).transform.SetParent(clone.transform);
			}
			return clone;
		}

		private static void CopyFields(object from, object to, Dictionary<object, object> map)
		{
			// Copies every instance field, private and NonSerialized ones included. Unity's
			// Instantiate copies only serialized fields and leaves the others at their initial
			// values.
			for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType)
			{
				// The clone gets its own lifecycle and its own place in the hierarchy.
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (t == typeof(MonoBehaviour) || t == typeof(Transform) && (f.Name == "children" || f.Name == "parentTransform"))
					{
						continue;
					}
					f.SetValue(to, CopyValue(f.GetValue(from), map));
				}
			}
		}

		private static object CopyValue(object value, Dictionary<object, object> map)
		{
			if (value != null && map.TryGetValue(value, out object mapped))
			{
				return mapped;
			}
			if (value is Array array)
			{
				Array copy = (Array)array.Clone();
				for (int i = 0; i < copy.Length; i++)
				{
					copy.SetValue(CopyValue(copy.GetValue(i), map), i);
				}
				return copy;
			}
			if (value is IList list && value.GetType().IsGenericType)
			{
				IList copy = (IList)Activator.CreateInstance(value.GetType());
				foreach (object item in list)
				{
					copy.Add(CopyValue(item, map));
				}
				return copy;
			}
			return value;
		}
	}
}
