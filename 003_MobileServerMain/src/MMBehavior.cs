using UnityEngine;

/// <summary>
/// The base of the game's scripts: a MonoBehaviour with the helpers they share.
/// </summary>
public class MMBehavior : MonoBehaviour
{
}
