// Replacement for NGUI (outside code that can't be had): event delegates, the event listener
// that NGUI's camera sends clicks, presses and drags to, buttons, input fields and the camera.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Imitates NGUI's event delegates, event listener, buttons, text input and camera. Callbacks are
/// kept in lists of EventDelegate; a UIButton click and a UIInput change or submit run such a list
/// through EventDelegate.Execute. While the list runs, the control's static current field points to
/// that control, so a callback can read it. It is reset to null afterward.
/// </summary>
public class EventDelegate
{
	public delegate void Callback();
	Callback mCallback;
	public bool oneShot;

	public EventDelegate() { }
	public EventDelegate(Callback call) { mCallback = call; }
	public bool isValid { get { return mCallback != null; } }
	public bool Execute() { if (mCallback == null) return false; mCallback(); return true; }

	public static void Execute(List<EventDelegate> list)
	{
		if (list == null) return;
		foreach (EventDelegate del in list.ToArray())
		{
			if (del == null) continue;
			del.Execute();
			if (del.oneShot) list.Remove(del);
		}
	}
	public static EventDelegate Set(List<EventDelegate> list, Callback callback)
	{
		EventDelegate del = new EventDelegate(callback);
		list.Clear();
		list.Add(del);
		return del;
	}
	public static void Set(List<EventDelegate> list, EventDelegate del) { list.Clear(); list.Add(del); }
	public static EventDelegate Add(List<EventDelegate> list, Callback callback) { return Add(list, callback, false); }
	/// <summary>
	/// In this stub, Add always appends a new entry, even if the list already holds the same
	/// callback. NGUI's Add returns the existing entry instead.
	/// </summary>
	public static EventDelegate Add(List<EventDelegate> list, Callback callback, bool oneShot)
	{
		EventDelegate del = new EventDelegate(callback) { oneShot = oneShot };
		list.Add(del);
		return del;
	}
	public static void Add(List<EventDelegate> list, EventDelegate del) { list.Add(del); }
	public static void Add(List<EventDelegate> list, EventDelegate del, bool oneShot) { del.oneShot = oneShot; list.Add(del); }
	public static bool Remove(List<EventDelegate> list, Callback callback) { return list.RemoveAll(d => d.mCallback == callback) > 0; }
	public static bool Remove(List<EventDelegate> list, EventDelegate del) { return list.Remove(del); }
}

// Receives what NGUI's camera sends an object (OnClick, OnPress, OnDrag, ...) and hands it to
// the delegates the game sets.
public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);
	public delegate void BoolDelegate(GameObject go, bool state);
	public delegate void FloatDelegate(GameObject go, float delta);
	public delegate void VectorDelegate(GameObject go, Vector2 delta);
	public delegate void ObjectDelegate(GameObject go, GameObject obj);
	public delegate void KeyCodeDelegate(GameObject go, KeyCode key);

	public object parameter;
	public VoidDelegate onSubmit, onClick, onDoubleClick, onDragStart, onDragEnd;
	public BoolDelegate onHover, onPress, onSelect;
	public FloatDelegate onScroll;
	public VectorDelegate onDrag;
	public ObjectDelegate onDrop;
	public KeyCodeDelegate onKey;

	void OnSubmit() { if (onSubmit != null) onSubmit(gameObject); }
	void OnClick() { if (onClick != null) onClick(gameObject); }
	void OnDoubleClick() { if (onDoubleClick != null) onDoubleClick(gameObject); }
	void OnHover(bool isOver) { if (onHover != null) onHover(gameObject, isOver); }
	void OnPress(bool isPressed) { if (onPress != null) onPress(gameObject, isPressed); }
	void OnSelect(bool selected) { if (onSelect != null) onSelect(gameObject, selected); }
	void OnScroll(float delta) { if (onScroll != null) onScroll(gameObject, delta); }
	void OnDragStart() { if (onDragStart != null) onDragStart(gameObject); }
	void OnDrag(Vector2 delta) { if (onDrag != null) onDrag(gameObject, delta); }
	void OnDragEnd() { if (onDragEnd != null) onDragEnd(gameObject); }
	void OnDrop(GameObject go) { if (onDrop != null) onDrop(gameObject, go); }
	void OnKey(KeyCode key) { if (onKey != null) onKey(gameObject, key); }

	public static UIEventListener Get(GameObject go)
	{
		UIEventListener listener = go.GetComponent<UIEventListener>();
		return listener != null ? listener : go.AddComponent<UIEventListener>();
	}
}

public class UIButtonColor : UIWidget
{
	public GameObject tweenTarget;
	public Color hover = Color.white, pressed = Color.gray, disabledColor = Color.gray;
	public float duration = 0.2f;
}

// A click on an enabled button runs its onClick delegates.
public class UIButton : UIButtonColor
{
	public static UIButton current;
	bool mEnabled = true;
	public List<EventDelegate> onClick = new List<EventDelegate>();
	public string normalSprite, hoverSprite, pressedSprite, disabledSprite;
	public virtual bool isEnabled
	{
		get { return mEnabled && enabled; }
		set
		{
			mEnabled = value;
			Collider c = GetComponent<Collider>();
			if (c != null) c.enabled = value;
		}
	}
	protected virtual void OnClick()
	{
		if (current != null || !isEnabled) return;
		current = this;
		EventDelegate.Execute(onClick);
		current = null;
	}
}

public class UIButtonMessage : MonoBehaviour { public GameObject target; public string functionName; }
public class UIButtonScale : MonoBehaviour { public Transform tweenTarget; }
public class UIPlaySound : MonoBehaviour { public AudioClip audioClip; public float volume = 1f; }

// A text field: typing goes through onValidate a character at a time; submit runs onSubmit.
public class UIInput : MonoBehaviour
{
	public enum KeyboardType { Default, ASCIICapable, NumbersAndPunctuation, URL, NumberPad, PhonePad, NamePhonePad, EmailAddress }
	public enum InputType { Standard, AutoCorrect, Password }
	public delegate char OnValidate(string text, int charIndex, char addedChar);

	public static UIInput current;
	string mValue = "";
	public UILabel label;
	public string defaultText = "";
	public int characterLimit;
	public bool isSelected;
	public KeyboardType keyboardType = KeyboardType.Default;
	public InputType inputType = InputType.Standard;
	public OnValidate onValidate;
	public List<EventDelegate> onSubmit = new List<EventDelegate>();
	public List<EventDelegate> onChange = new List<EventDelegate>();

	public string value
	{
		get { return mValue; }
		set
		{
			string text = "";
			foreach (char c in value ?? "")
			{
				if (characterLimit > 0 && text.Length >= characterLimit) break;
				char ch = onValidate != null ? onValidate(text, text.Length, c) : c;
				if (ch != '\0') text += ch;
			}
			if (text == mValue) return;
			mValue = text;
			if (label != null) label.text = string.IsNullOrEmpty(text) ? defaultText : text;
			current = this;
			EventDelegate.Execute(onChange);
			current = null;
		}
	}
	public void Submit() { current = this; EventDelegate.Execute(onSubmit); current = null; }
	public void RemoveFocus() { isSelected = false; }
}

public class UICamera : MonoBehaviour
{
	public enum ClickNotification { None, Always, BasedOnDelta }
	public class MouseOrTouch
	{
		public Vector2 pos, delta, totalDelta;
		public GameObject current, pressed, dragged;
		public ClickNotification clickNotification = ClickNotification.Always;
		public int touchId;
	}
	public static Camera currentCamera;
	public static MouseOrTouch currentTouch;
	public static int currentTouchID = -1;
	public static RaycastHit lastHit;
	public static GameObject hoveredObject;
	public static GameObject selectedObject;
	public LayerMask eventReceiverMask = -1;
	public new Camera camera { get { return GetComponent<Camera>(); } }
	/// <summary>
	/// In this stub, mainCamera gives Unity's Camera.main. NGUI instead gives the camera of its
	/// first UICamera event handler.
	/// </summary>
	public static Camera mainCamera { get { return Camera.main; } }
}

public static class RealTime
{
	public static float time { get { return Time.realtimeSinceStartup; } }
	public static float deltaTime { get { return Time.unscaledDeltaTime; } }
}
