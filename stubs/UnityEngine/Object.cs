// Stand-in for the Unity engine (UnityEngine.Object): names, destruction, cloning and look-ups
// over the live objects that the stand-in's frame loop keeps. No rendering.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public enum HideFlags { None = 0, HideInHierarchy = 1, HideInInspector = 2, DontSave = 52, NotEditable = 8, HideAndDontSave = 61 }

	public class Object
	{
		static int sNextId;
		readonly int mId = ++sNextId;
		string mName = "";
		internal bool mDestroyed;

		public virtual string name { get { return mName; } set { mName = value; } }
		public HideFlags hideFlags { get; set; }
		public int GetInstanceID() { return mId; }
		public override string ToString() { return name; }

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = ReferenceEquals(a, null) || a.mDestroyed;
			bool bNull = ReferenceEquals(b, null) || b.mDestroyed;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return o != null; }
		public override bool Equals(object o) { return o is Object ? this == (Object)o : (o == null && mDestroyed); }
		public override int GetHashCode() { return mId; }

		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t) { if (obj != null) Engine.DestroyLater(obj, t); }
		public static void DestroyImmediate(Object obj) { if (obj != null) Engine.DestroyNow(obj); }
		public static void DestroyObject(Object obj) { Destroy(obj); }
		public static void DestroyObject(Object obj, float t) { Destroy(obj, t); }
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target is Component ? ((Component)target).gameObject : target as GameObject;
			if (go != null) go.transform.root.gameObject.mKeepOnLoad = true;
		}

		public static Object FindObjectOfType(Type type)
		{
			Object[] all = FindObjectsOfType(type);
			return all.Length > 0 ? all[0] : null;
		}
		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject go in Engine.AllObjects())
			{
				if (!go.activeInHierarchy) continue;
				if (type.IsAssignableFrom(typeof(GameObject))) found.Add(go);
				foreach (Component c in go.mComponents)
					if (type.IsInstanceOfType(c)) found.Add(c);
			}
			return found.ToArray();
		}
		public static T[] FindObjectsOfType<T>() where T : Object { return Array.ConvertAll(FindObjectsOfType(typeof(T)), o => (T)o); }

		public static Object Instantiate(Object original) { return Clone(original, null); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object o = Clone(original, null);
			Transform t = o is GameObject ? ((GameObject)o).transform : ((Component)o).transform;
			t.position = position;
			t.rotation = rotation;
			return o;
		}
		public static T Instantiate<T>(T original) where T : Object { return (T)Clone(original, null); }

		// Copies a GameObject (with its children and components) or a component's GameObject, then
		// points every field that referred into the original hierarchy at the matching copy.
		internal static Object Clone(Object original, Transform parent)
		{
			if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject srcRoot = original is Component ? ((Component)original).gameObject : original as GameObject;
			if (srcRoot == null) return (Object)((Object)original).MemberwiseClone();
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(new RefComparer());
			GameObject copy = CopyTree(srcRoot, parent, map);
			if (parent == null) Engine.AddRoot(copy);
			foreach (KeyValuePair<Object, Object> pair in map)
				if (pair.Value is Component && !(pair.Value is Transform)) Remap(pair.Value, map);
			copy.name = srcRoot.name + (parent == null ? "(Clone)" : "");
			Engine.Awaken(copy);
			return map[original];
		}

		static GameObject CopyTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject(src.name, false);
			map[src] = go;
			map[src.transform] = go.transform;
			go.mActiveSelf = src.mActiveSelf;
			go.tag = src.tag;
			go.layer = src.layer;
			go.transform.CopyLocal(src.transform);
			if (parent != null) go.transform.SetParentRaw(parent);
			bool srcAsset = src.transform.root.gameObject.mAsset;
			foreach (Component c in src.mComponents)
			{
				if (c is Transform) continue;
				// A fresh component (its fields from the class's initializers) takes what the view
				// sets: its public and serialized fields (every field of a loaded view's, and of the
				// engine's own components), lists and arrays copied, not shared.
				Component cc = (Component)Activator.CreateInstance(c.GetType(), true);
				cc.Reset(go);
				for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
					if (t != typeof(MonoBehaviour)) foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (f.IsInitOnly || f.IsNotSerialized || typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
						if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), false) && !srcAsset && t.Assembly != typeof(Object).Assembly) continue;
						object v = f.GetValue(c);
						if (v is Array) v = ((Array)v).Clone();
						else if (v is IList && f.FieldType.IsGenericType)
						{
							IList l = (IList)Activator.CreateInstance(v.GetType());
							foreach (object e in (IList)v) l.Add(e);
							v = l;
						}
						else if (v is IEnumerable && !(v is string)) continue;
						f.SetValue(cc, v);
					}
				go.mComponents.Add(cc);
				map[c] = cc;
			}
			foreach (Transform child in src.transform.mChildren.ToArray())
				CopyTree(child.gameObject, go.transform, map);
			return go;
		}

		// The copy's arrays and lists are its own (CopyTree copied them), so their references are
		// pointed at the copy in place.
		static void Remap(object target, Dictionary<Object, Object> map)
		{
			for (Type t = target.GetType(); t != null && t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object v = f.GetValue(target);
					Object mapped;
					if (v is Object && map.TryGetValue((Object)v, out mapped)) f.SetValue(target, mapped);
					else if (v is IList && (v is Array ? typeof(Object).IsAssignableFrom(f.FieldType.GetElementType()) : f.FieldType.IsGenericType && typeof(Object).IsAssignableFrom(f.FieldType.GetGenericArguments()[0])))
					{
						IList l = (IList)v;
						for (int i = 0; i < l.Count; i++)
							if (l[i] is Object && map.TryGetValue((Object)l[i], out mapped)) l[i] = mapped;
					}
				}
		}

		class RefComparer : IEqualityComparer<Object>
		{
			public bool Equals(Object a, Object b) { return ReferenceEquals(a, b); }
			public int GetHashCode(Object o) { return o.mId; }
		}
	}
}
