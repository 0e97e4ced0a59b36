// Replacement for NGUI (outside code that can't be had): NGUITools and NGUIMath, the helpers
// that make children, find parents, set layers and ease values.
using System.Collections.Generic;
using UnityEngine;

public static class NGUITools
{
	public static GameObject AddChild(GameObject parent)
	{
		GameObject go = new GameObject("GameObject");
		if (parent != null)
		{
			go.transform.SetParent(parent.transform, false);
			go.layer = parent.layer;
		}
		return go;
	}

	// A copy of the prefab under the parent, keeping the prefab's local position, rotation and scale.
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		if (prefab == null) return AddChild(parent);
		GameObject go = (GameObject)Object.Instantiate(prefab);
		go.name = prefab.name;
		if (parent != null)
		{
			Transform t = go.transform;
			Vector3 position = t.localPosition, scale = t.localScale;
			Quaternion rotation = t.localRotation;
			t.SetParent(parent.transform, false);
			t.localPosition = position;
			t.localRotation = rotation;
			t.localScale = scale;
			go.layer = parent.layer;
		}
		return go;
	}

	public static T AddChild<T>(GameObject parent) where T : Component
	{
		GameObject go = AddChild(parent);
		go.name = typeof(T).Name;
		return go.AddComponent<T>();
	}

	public static UISprite AddSprite(GameObject go, UIAtlas atlas, string spriteName)
	{
		UISprite sprite = AddChild<UISprite>(go);
		sprite.atlas = atlas;
		sprite.spriteName = spriteName;
		return sprite;
	}

	public static BoxCollider AddWidgetCollider(GameObject go)
	{
		BoxCollider box = go.GetComponent<BoxCollider>();
		if (box == null) box = go.AddComponent<BoxCollider>();
		UIWidget w = go.GetComponent<UIWidget>();
		if (w != null) box.size = new Vector3(w.width, w.height, 0f);
		return box;
	}
	/// <summary>
	/// considerInactive is ignored here. Without a UIWidget on go the box keeps its default size,
	/// unlike NGUI, which fits it to the widgets under go.
	/// </summary>
	public static BoxCollider AddWidgetCollider(GameObject go, bool considerInactive) { return AddWidgetCollider(go); }

	public static T FindInParents<T>(GameObject go) where T : Component
	{
		return go == null ? null : go.GetComponentInParent<T>();
	}
	public static T FindInParents<T>(Transform trans) where T : Component
	{
		return trans == null ? null : trans.gameObject.GetComponentInParent<T>();
	}

	public static bool GetActive(GameObject go) { return go != null && go.activeInHierarchy; }
	public static bool GetActive(Behaviour mb) { return mb != null && mb.enabled && mb.gameObject.activeInHierarchy; }
	public static void SetActive(GameObject go, bool state) { if (go != null) go.SetActive(state); }
	public static void SetActiveChildren(GameObject go, bool state) { foreach (Transform t in go.transform) t.gameObject.SetActive(state); }

	// "Root/Parent/Child"
	public static string GetHierarchy(GameObject obj)
	{
		if (obj == null) return "";
		string path = obj.name;
		for (Transform t = obj.transform.parent; t != null; t = t.parent) path = t.name + "/" + path;
		return path;
	}

	public static GameObject GetRoot(GameObject go)
	{
		return go == null ? null : go.transform.root.gameObject;
	}

	public static void SetLayer(GameObject go, int layer)
	{
		go.layer = layer;
		foreach (Transform child in go.transform) SetLayer(child.gameObject, layer);
	}

	/// <summary>
	/// Does nothing here, unlike NGUI, which tells the widgets under go that their parent changed.
	/// </summary>
	public static void MarkParentAsChanged(GameObject go) { }

	public static void Destroy(Object obj) { if (obj != null) Object.Destroy(obj); }
	public static void DestroyImmediate(Object obj) { if (obj != null) Object.DestroyImmediate(obj); }
	/// <summary>
	/// Does nothing here, unlike NGUI, which raises the widgets' depth to draw them in front.
	/// </summary>
	public static void BringForward(GameObject go) { }
	/// <summary>
	/// Plays nothing here, unlike NGUI, which plays the clip.
	/// </summary>
	public static void PlaySound(AudioClip clip) { }
}

public static class NGUIMath
{
	public static float SpringLerp(float strength, float deltaTime)
	{
		if (deltaTime > 1f) deltaTime = 1f;
		int ms = Mathf.RoundToInt(deltaTime * 1000f);
		deltaTime = 0.001f * strength;
		float cumulative = 0f;
		for (int i = 0; i < ms; ++i) cumulative = Mathf.Lerp(cumulative, 1f, deltaTime);
		return cumulative;
	}
	public static float SpringLerp(float from, float to, float strength, float deltaTime) { return Mathf.Lerp(from, to, SpringLerp(strength, deltaTime)); }
	public static Vector3 SpringLerp(Vector3 from, Vector3 to, float strength, float deltaTime) { return Vector3.Lerp(from, to, SpringLerp(strength, deltaTime)); }
	public static Vector2 SpringLerp(Vector2 from, Vector2 to, float strength, float deltaTime) { return Vector2.Lerp(from, to, SpringLerp(strength, deltaTime)); }

	// Slows the velocity down and gives back how far it moves this frame.
	public static Vector3 SpringDampen(ref Vector3 velocity, float strength, float deltaTime)
	{
		if (deltaTime > 1f) deltaTime = 1f;
		float dampeningFactor = 1f - strength * 0.001f;
		int ms = Mathf.RoundToInt(deltaTime * 1000f);
		float totalDampening = Mathf.Pow(dampeningFactor, ms);
		Vector3 vTotal = velocity * ((totalDampening - 1f) / Mathf.Log(dampeningFactor));
		velocity = velocity * totalDampening;
		return vTotal * 0.06f;
	}
	public static Vector2 SpringDampen(ref Vector2 velocity, float strength, float deltaTime)
	{
		Vector3 v = velocity;
		Vector3 r = SpringDampen(ref v, strength, deltaTime);
		velocity = v;
		return r;
	}

	// The world-space box around the widgets under the transform.
	public static Bounds CalculateAbsoluteWidgetBounds(Transform trans)
	{
		UIWidget[] widgets = trans.GetComponentsInChildren<UIWidget>();
		if (widgets.Length == 0) return new Bounds(trans.position, Vector3.zero);
		Vector3 min = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue), max = -min;
		foreach (UIWidget w in widgets)
		{
			// Centres each widget's box on its position as if every pivot were Center, unlike
			// NGUI, which uses the widget's world corners and so follows its pivot.
			Vector3 half = Vector3.Scale(new Vector3(w.width, w.height, 0f) * 0.5f, w.transform.lossyScale);
			min = Vector3.Min(min, w.transform.position - half);
			max = Vector3.Max(max, w.transform.position + half);
		}
		Bounds b = new Bounds((min + max) * 0.5f, max - min);
		return b;
	}

	// How far a rectangle must move to fit inside the area.
	public static Vector2 ConstrainRect(Vector2 minRect, Vector2 maxRect, Vector2 minArea, Vector2 maxArea)
	{
		Vector2 offset = Vector2.zero;
		float contentX = maxRect.x - minRect.x, contentY = maxRect.y - minRect.y;
		float areaX = maxArea.x - minArea.x, areaY = maxArea.y - minArea.y;
		if (contentX > areaX) { float diff = contentX - areaX; minArea.x -= diff; maxArea.x += diff; }
		if (contentY > areaY) { float diff = contentY - areaY; minArea.y -= diff; maxArea.y += diff; }
		if (minRect.x < minArea.x) offset.x += minArea.x - minRect.x;
		if (maxRect.x > maxArea.x) offset.x -= maxRect.x - maxArea.x;
		if (minRect.y < minArea.y) offset.y += minArea.y - minRect.y;
		if (maxRect.y > maxArea.y) offset.y -= maxRect.y - maxArea.y;
		return offset;
	}
}
