// Replacement for NGUI (outside code that can't be had): the widgets the game's screens use,
// holding what the code sets and reads (a label's text, a sprite's name, a widget's colour and
// alpha). Nothing is drawn.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIRect : MonoBehaviour
{
	public enum AnchorUpdate { OnEnable, OnUpdate, OnStart }
	public AnchorUpdate updateAnchors = AnchorUpdate.OnUpdate;
	public virtual float alpha { get; set; }
}

public class UIWidget : UIRect
{
	public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }
	public Color color = Color.white;
	public int depth;
	public int width = 100, height = 100;
	public Pivot pivot = Pivot.Center;
	// How often the widget was asked to fit its content or to redraw.
	public int PixelPerfectCount { get; private set; }
	public override float alpha { get { return color.a; } set { color.a = value; } }
	/// <summary>
	/// Only counts the call, unlike NGUI, which resizes the widget to its content.
	/// </summary>
	public virtual void MakePixelPerfect() { PixelPerfectCount++; }
	/// <summary>
	/// Does nothing here, unlike NGUI, which marks the widget for redrawing.
	/// </summary>
	public void MarkAsChanged() { }
}

public class UIBasicSprite : UIWidget
{
	public enum Type { Simple, Sliced, Tiled, Filled, Advanced }
	public enum FillDirection { Horizontal, Vertical, Radial90, Radial180, Radial360 }
	public Type type = Type.Simple;
	public FillDirection fillDirection = FillDirection.Radial360;
	float mFillAmount = 1f;
	public float fillAmount { get { return mFillAmount; } set { mFillAmount = Mathf.Clamp01(value); } }
	public bool invert;
}

public class UISprite : UIBasicSprite
{
	public UIAtlas atlas;
	public string spriteName = "";
}

public class UITexture : UIBasicSprite
{
	public Texture mainTexture;
	public Material material;
}

public class UIFont : MonoBehaviour { public int defaultSize = 20; }

public class UILabel : UIWidget
{
	public enum Overflow { ShrinkContent, ClampContent, ResizeFreely, ResizeHeight }
	public string text = "";
	public UIFont bitmapFont;
	public int fontSize = 20;
	public Overflow overflowMethod = Overflow.ShrinkContent;
	public bool supportEncoding = true;
	public Color effectColor = Color.black;
}

public class UIPanel : UIRect
{
	float mAlpha = 1f;
	public int depth;
	public int sortingOrder;
	public override float alpha { get { return mAlpha; } set { mAlpha = Mathf.Clamp01(value); } }
	public Vector2 viewSize = new Vector2(1280f, 720f);
	public Vector2 GetViewSize() { return viewSize; }
	public int RefreshCount { get; private set; }
	/// <summary>
	/// Only counts the call, unlike NGUI, which rebuilds the panel's draw calls.
	/// </summary>
	public void Refresh() { RefreshCount++; }
}

public class UIAtlas : MonoBehaviour
{
	public Material spriteMaterial;
	public List<string> spriteNames = new List<string>();
	public BetterList<string> GetListOfSprites()
	{
		BetterList<string> list = new BetterList<string>();
		foreach (string n in spriteNames) list.Add(n);
		return list;
	}
}

// NGUI's list type: a List with a public buffer and size.
public class BetterList<T> : List<T>
{
	public int size { get { return Count; } }
	/// <summary>
	/// Each read gives a new copy, so writes into it are lost, unlike NGUI, whose buffer is the
	/// list's own array.
	/// </summary>
	public T[] buffer { get { return ToArray(); } }
}

public class UIAnchor : MonoBehaviour
{
	public enum Side { BottomLeft, Left, TopLeft, Top, TopRight, Right, BottomRight, Bottom, Center }
	public GameObject container;
	public Side side = Side.Center;
	public Vector2 relativeOffset = Vector2.zero;
}

public class UIRoot : MonoBehaviour { public int manualHeight = 720; }

// Lays out its active children in rows (or columns) of maxPerLine, cellWidth by cellHeight.
public class UIGrid : MonoBehaviour
{
	public enum Arrangement { Horizontal, Vertical }
	public enum Sorting { None, Alphabetic, Horizontal, Vertical, Custom }
	public Arrangement arrangement = Arrangement.Horizontal;
	public Sorting sorting = Sorting.None;
	public int maxPerLine;
	public float cellWidth = 200f, cellHeight = 200f;
	public bool hideInactive = true;
	public bool repositionNow;

	public static int SortByName(Transform a, Transform b) { return string.CompareOrdinal(a.name, b.name); }

	public List<Transform> GetChildList()
	{
		List<Transform> list = new List<Transform>();
		foreach (Transform t in transform) if (!hideInactive || t.gameObject.activeSelf) list.Add(t);
		// Only Alphabetic sorts here, unlike NGUI, which also sorts by position or by a custom
		// comparison.
		if (sorting == Sorting.Alphabetic) list.Sort(SortByName);
		return list;
	}

	public void Reposition()
	{
		int x = 0, y = 0;
		foreach (Transform t in GetChildList())
		{
			t.localPosition = arrangement == Arrangement.Horizontal
				? new Vector3(cellWidth * x, -cellHeight * y, t.localPosition.z)
				: new Vector3(cellWidth * y, -cellHeight * x, t.localPosition.z);
			if (++x >= maxPerLine && maxPerLine > 0) { x = 0; ++y; }
		}
		repositionNow = false;
	}

	void Start() { Reposition(); }
	void Update() { if (repositionNow) Reposition(); }
}

public class UITable : UIGrid { }

public class UIProgressBar : UIWidget
{
	float mValue = 1f;
	public UIWidget foregroundWidget;
	public List<EventDelegate> onChange = new List<EventDelegate>();
	public static UIProgressBar current;
	public float value
	{
		get { return mValue; }
		set
		{
			float v = Mathf.Clamp01(value);
			if (v == mValue) return;
			mValue = v;
			UISprite fill = foregroundWidget as UISprite;
			if (fill != null && fill.type == UIBasicSprite.Type.Filled) fill.fillAmount = v;
			current = this;
			EventDelegate.Execute(onChange);
			current = null;
		}
	}
}
public class UISlider : UIProgressBar { }
public class UIScrollBar : UIProgressBar { public float barSize = 1f; }

public class UIScrollView : MonoBehaviour
{
	public enum Movement { Horizontal, Vertical, Unrestricted, Custom }
	public Movement movement = Movement.Horizontal;
	public UIScrollBar horizontalScrollBar, verticalScrollBar;
	/// <summary>
	/// Moves the view to its local origin, unlike NGUI, which scrolls the content back to its
	/// start.
	/// </summary>
	public void ResetPosition() { transform.localPosition = Vector3.zero; }
	public void UpdatePosition() { }
}

public class UIDragScrollView : MonoBehaviour { public UIScrollView scrollView; }

// Cycles a sprite through its atlas sprites that start with namePrefix.
public class UISpriteAnimation : MonoBehaviour
{
	int mIndex;
	float mDelta;
	bool mActive = true;
	readonly List<string> mNames = new List<string>();
	public int framesPerSecond = 30;
	public string namePrefix = "";
	public bool loop = true;
	public int frames { get { return mNames.Count; } }
	public bool isPlaying { get { return mActive; } }

	void Start() { RebuildSpriteList(); }
	void Update()
	{
		if (!mActive || mNames.Count < 2 || framesPerSecond <= 0) return;
		mDelta += RealTime.deltaTime;
		float rate = 1f / framesPerSecond;
		while (rate < mDelta)
		{
			mDelta -= rate;
			if (++mIndex >= mNames.Count)
			{
				mIndex = 0;
				mActive = loop;
			}
			if (mActive) GetComponent<UISprite>().spriteName = mNames[mIndex];
		}
	}
	public void RebuildSpriteList()
	{
		mNames.Clear();
		UISprite sprite = GetComponent<UISprite>();
		if (sprite != null && sprite.atlas != null)
			foreach (string n in sprite.atlas.spriteNames) if (n.StartsWith(namePrefix)) mNames.Add(n);
		mNames.Sort();
	}
	public void Play() { mActive = true; }
	public void Pause() { mActive = false; }
	public void ResetToBeginning()
	{
		mActive = true;
		mIndex = 0;
		UISprite sprite = GetComponent<UISprite>();
		if (sprite != null && mNames.Count > 0) sprite.spriteName = mNames[0];
	}
}
