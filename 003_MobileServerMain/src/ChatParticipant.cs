using UnityEngine;

/// <summary>
/// Example script that links a chat manager with HUDRoot.
/// </summary>

[AddComponentMenu("NGUI/Examples/Chat Participant")]
public class ChatParticipant : MonoBehaviour
{
	/// <summary>
	/// Prefab object that will be added for each chat room participant.
	/// </summary>

	public GameObject prefab;

	/// <summary>
	/// The object that the HUD text will follow.
	/// </summary>

	public Transform lookAt;

	HUDText mText;

	/// <summary>
	/// Chat manager should subscribe to this property to receive chat messages.
	/// </summary>

	public HUDText hudText { get { return mText; } }

	/// <summary>
	/// Create some HUD text for this participant.
	/// </summary>

	void Start ()
	{
		// HUDRoot.go is set in HUDRoot.Awake. Without it the text has nowhere to attach, so the
		// component removes itself and hudText stays null.
		if (HUDRoot.go == null)
		{
			Object.Destroy(this);
			return;
		}

		// Create the visual representation (text) and attach it to the HUD
		GameObject go = NGUITools.AddChild(HUDRoot.go, prefab);
		mText = go.GetComponentInChildren<HUDText>();

		// Set up the component responsible for positioning the text
		go.AddComponent<UIFollowTarget>().target = transform;

		// Without a chat manager the text is still created, but this participant is never
		// registered for messages.
		if (ChatManager.instance != null)
			ChatManager.instance.AddParticipant(this);
	}
}
