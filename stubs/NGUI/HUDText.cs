// Replacement for NGUI's HUDText add-on (outside code that can't be had): floating texts over a
// target, the follow component that keeps them there, and the chat manager that feeds them.
using System.Collections.Generic;
using UnityEngine;

public class HUDText : MonoBehaviour
{
	public class Entry { public string text; public Color color; public float stay, time; }
	public readonly List<Entry> entries = new List<Entry>();
	public float fontSize = 20f;
	public bool isVisible { get { return entries.Count > 0; } }
	public void Add(object obj, Color c, float stayDuration)
	{
		entries.Add(new Entry { text = obj == null ? "" : obj.ToString(), color = c, stay = stayDuration, time = Time.realtimeSinceStartup });
	}
	void Update()
	{
		entries.RemoveAll(e => Time.realtimeSinceStartup - e.time > e.stay + 1f);
	}
}

public class UIFollowTarget : MonoBehaviour
{
	public Transform target;
	public Camera gameCamera, uiCamera;
	public bool disableIfInvisible = true;
	void LateUpdate()
	{
		if (target != null) transform.position = target.position;
	}
}

public class ChatManager : MonoBehaviour
{
	public static ChatManager instance;
	public readonly List<MonoBehaviour> participants = new List<MonoBehaviour>();
	void Awake() { instance = this; }
	void OnDestroy() { if (instance == this) instance = null; }
	public void AddParticipant(MonoBehaviour participant) { if (!participants.Contains(participant)) participants.Add(participant); }
}
