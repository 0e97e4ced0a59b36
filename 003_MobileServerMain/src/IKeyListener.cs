/*
 * Single callback that takes the Unity KeyCode passed to Keyup.
 */
using UnityEngine;

public interface IKeyListener
{
	void Keyup(KeyCode keyCode);
}
