using UnityEngine;

/// <summary>
/// This script simply exposes the Game Object it's attached to so that other scripts can reference it.
/// </summary>

[AddComponentMenu("NGUI/Examples/HUD Root")]
public class HUDRoot : MonoBehaviour
{
	/// <summary>
	/// Set in Awake: null until a HUDRoot wakes, and the last one to wake replaces earlier ones.
	/// </summary>
	static public GameObject go;

	void Awake () { go = gameObject; }
}
