// Stand-in for the Unity engine's player loop: the live objects, the MonoBehaviour life cycle
// (Awake, OnEnable, Start, Update, LateUpdate, OnDisable, OnDestroy), coroutines, Invoke,
// delayed Destroy and level loading. A host (host/Player, tests) registers the scenes and
// calls Frame() once per frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		static readonly List<GameObject> sRoots = new List<GameObject>();
		static readonly List<Coroutine> sCoroutines = new List<Coroutine>();
		static readonly List<Invocation> sInvokes = new List<Invocation>();
		static readonly List<KeyValuePair<Object, float>> sDestroys = new List<KeyValuePair<Object, float>>();
		static int sPendingLevel = -1;

		// What each level index builds: the host's part (Unity would read a scene file).
		public static readonly Dictionary<int, System.Action> Scenes = new Dictionary<int, System.Action>();
		public static float FrameTime = 1f / 30f;

		class Invocation { public MonoBehaviour owner; public string method; public float at, repeat; }

		// Drops every object, coroutine and scene: a fresh player (used between tests).
		public static void Reset()
		{
			foreach (GameObject go in sRoots.ToArray()) DestroyNow(go);
			sRoots.Clear(); sCoroutines.Clear(); sInvokes.Clear(); sDestroys.Clear(); Scenes.Clear();
			sPendingLevel = -1;
			Application.loadedLevel = 0;
			Time.ResetClock();
		}

		public static IEnumerable<GameObject> Roots() { return sRoots.ToArray(); }
		public static IEnumerable<GameObject> AllObjects()
		{
			List<GameObject> all = new List<GameObject>();
			foreach (GameObject root in sRoots) Collect(root.transform, all);
			return all;
		}
		static void Collect(Transform t, List<GameObject> all)
		{
			all.Add(t.gameObject);
			foreach (Transform c in t.mChildren) Collect(c, all);
		}
		internal static void AddRoot(GameObject go) { if (!sRoots.Contains(go)) sRoots.Add(go); }
		internal static void RemoveRoot(GameObject go) { sRoots.Remove(go); }

		// ---- life cycle ----
		internal static void Added(Component c)
		{
			if (!c.transform.root.gameObject.mAsset && c.gameObject.activeInHierarchy) Wake(c);
		}
		static void Wake(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null)
			{
				if (!c.mBuiltinAwoken) { c.mBuiltinAwoken = true; c.BuiltinAwake(); }
				return;
			}
			if (!mb.mAwoken) { mb.mAwoken = true; Call(mb, "Awake", null); }
			if (mb.enabled && !mb.mDestroyed && !mb.mOnEnableCalled && mb.gameObject.activeInHierarchy)
			{
				mb.mOnEnableCalled = true;
				Call(mb, "OnEnable", null);
			}
		}
		static void Sleep(MonoBehaviour mb)
		{
			if (!mb.mOnEnableCalled) return;
			mb.mOnEnableCalled = false;
			Call(mb, "OnDisable", null);
		}
		internal static void Awaken(GameObject go)
		{
			if (!go.activeInHierarchy) return;
			foreach (Component c in go.GetComponentsInChildren(typeof(Component))) Wake(c);
		}
		internal static void ActiveChanged(GameObject go, bool nowActive)
		{
			foreach (Component c in go.GetComponentsInChildren(typeof(Component), true))
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (nowActive) { if (c.gameObject.activeInHierarchy) Wake(c); }
				else if (mb != null) { Sleep(mb); StopCoroutines(mb, null, null); }
			}
		}
		internal static void EnabledChanged(Behaviour b, bool enabled)
		{
			MonoBehaviour mb = b as MonoBehaviour;
			if (mb == null || b.gameObject == null || !b.gameObject.activeInHierarchy) return;
			if (enabled) Wake(mb); else Sleep(mb);
		}

		internal static void DestroyLater(Object obj, float delay) { sDestroys.Add(new KeyValuePair<Object, float>(obj, Time.time + delay)); }
		public static void DestroyNow(Object obj)
		{
			if (ReferenceEquals(obj, null) || obj.mDestroyed) return;
			GameObject go = obj as GameObject;
			if (go != null)
			{
				foreach (Transform child in go.transform.mChildren.ToArray()) DestroyNow(child.gameObject);
				foreach (Component c in go.mComponents.ToArray()) if (!(c is Transform)) DestroyNow(c);
				if (go.transform.parent != null) go.transform.parent.mChildren.Remove(go.transform);
				sRoots.Remove(go);
				go.transform.mDestroyed = true;
				go.mDestroyed = true;
				return;
			}
			Component comp = obj as Component;
			if (comp == null || comp is Transform) { obj.mDestroyed = true; return; }
			MonoBehaviour mb = comp as MonoBehaviour;
			if (mb != null)
			{
				Sleep(mb);
				StopCoroutines(mb, null, null);
				CancelInvoke(mb, null);
				if (mb.mAwoken) Call(mb, "OnDestroy", null);
			}
			comp.gameObject.mComponents.Remove(comp);
			comp.mDestroyed = true;
		}

		// ---- the frame ----
		public static void Run(int frames) { for (int i = 0; i < frames; i++) Frame(); }
		/// <summary>
		/// Each frame advances both clocks by FrameTime rather than by elapsed wall-clock time,
		/// unlike Unity.
		/// </summary>
		public static void Frame() { Frame(FrameTime); }
		public static void Frame(float dt)
		{
			Time.Advance(dt);
			List<MonoBehaviour> live = new List<MonoBehaviour>();
			foreach (GameObject go in AllObjects())
				if (go.activeInHierarchy)
					foreach (Component c in go.mComponents)
						if (c is MonoBehaviour && ((MonoBehaviour)c).enabled) live.Add((MonoBehaviour)c);
			foreach (MonoBehaviour mb in live)
				if (!mb.mStarted && Alive(mb))
				{
					mb.mStarted = true;
					object r = Call(mb, "Start", null);
					if (r is IEnumerator) StartCoroutine(mb, (IEnumerator)r, "Start");
				}
			// No FixedUpdate or OnGUI message is sent in this loop, unlike Unity.
			foreach (MonoBehaviour mb in live) if (Alive(mb)) Call(mb, "Update", null);
			RunInvokes();
			ResumeCoroutines(false);
			foreach (MonoBehaviour mb in live) if (Alive(mb)) Call(mb, "LateUpdate", null);
			ResumeCoroutines(true);
			foreach (KeyValuePair<Object, float> d in sDestroys.ToArray())
				if (d.Value <= Time.time) { sDestroys.Remove(d); DestroyNow(d.Key); }
			Input.EndFrame();
			if (sPendingLevel >= 0) LoadPendingLevel();
		}
		static bool Alive(MonoBehaviour mb) { return !mb.mDestroyed && mb.enabled && mb.gameObject.activeInHierarchy; }

		internal static void LoadLevel(int index)
		{
			if (!Scenes.ContainsKey(index)) { Debug.LogError("Level " + index + " is not registered by the host."); return; }
			sPendingLevel = index;
		}
		static void LoadPendingLevel()
		{
			int index = sPendingLevel;
			sPendingLevel = -1;
			foreach (GameObject go in sRoots.ToArray()) if (!go.mKeepOnLoad) DestroyNow(go);
			Application.loadedLevel = index;
			Scenes[index]();
			foreach (Component c in Object.FindObjectsOfType(typeof(MonoBehaviour))) Call((MonoBehaviour)c, "OnLevelWasLoaded", index);
		}

		// ---- coroutines ----
		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string method)
		{
			Coroutine co = new Coroutine { mOwner = owner, mRoutine = routine, mMethod = method };
			sCoroutines.Add(co);
			Step(co);
			return co;
		}
		internal static void StopCoroutines(MonoBehaviour owner, string method, IEnumerator routine)
		{
			foreach (Coroutine co in sCoroutines)
				if (co.mOwner == (object)owner && (method == null || co.mMethod == method) && (routine == null || co.mRoutine == routine))
					co.mStopped = true;
		}
		static void Step(Coroutine co)
		{
			bool more;
			try { more = co.mRoutine.MoveNext(); }
			catch (Exception e) { Debug.LogException(e); more = false; }
			co.mStepFrame = Time.frameCount;
			if (!more) { co.mDone = true; sCoroutines.Remove(co); return; }
			object y = co.mRoutine.Current;
			if (y is WaitForSeconds) co.mWaitFor = Time.time + ((WaitForSeconds)y).mSeconds;
			else if (y is IEnumerator) co.mWaitFor = StartCoroutine(co.mOwner, (IEnumerator)y, null);
			else co.mWaitFor = y;
		}
		static void ResumeCoroutines(bool endOfFrame)
		{
			foreach (Coroutine co in sCoroutines.ToArray())
			{
				if (co.mStopped || co.mOwner.mDestroyed) { co.mDone = true; sCoroutines.Remove(co); continue; }
				if (!co.mOwner.gameObject.activeInHierarchy) continue;
				object w = co.mWaitFor;
				bool ready = w is WaitForEndOfFrame ? endOfFrame
					: endOfFrame || co.mStepFrame == Time.frameCount ? false
					: w is float ? Time.time >= (float)w
					: w is Coroutine ? ((Coroutine)w).mDone
					: w is WWW ? ((WWW)w).isDone
					: true;
				if (ready) Step(co);
			}
		}

		// ---- Invoke / InvokeRepeating ----
		internal static void AddInvoke(MonoBehaviour owner, string method, float time, float repeat)
		{
			sInvokes.Add(new Invocation { owner = owner, method = method, at = Time.time + time, repeat = repeat });
		}
		internal static void CancelInvoke(MonoBehaviour owner, string method)
		{
			sInvokes.RemoveAll(i => i.owner == (object)owner && (method == null || i.method == method));
		}
		internal static bool IsInvoking(MonoBehaviour owner, string method)
		{
			return sInvokes.Exists(i => i.owner == (object)owner && i.method == method);
		}
		static void RunInvokes()
		{
			foreach (Invocation i in sInvokes.ToArray())
			{
				if (i.at > Time.time || !sInvokes.Contains(i)) continue;
				if (i.repeat > 0f) i.at += i.repeat; else sInvokes.Remove(i);
				if (!i.owner.mDestroyed) Call(i.owner, i.method, null);
			}
		}

		// Calls a message method (public or not, own or inherited) by name, as Unity does.
		public static object Call(MonoBehaviour target, string method, object value)
		{
			for (Type t = target.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name != method) continue;
					ParameterInfo[] ps = m.GetParameters();
					if (ps.Length > 1 || (ps.Length == 0 && value != null)) continue;
					try { return m.Invoke(target, ps.Length == 0 ? null : new object[] { value }); }
					catch (TargetInvocationException e) { Debug.LogException(e.InnerException); return null; }
				}
			}
			return null;
		}
	}
}
