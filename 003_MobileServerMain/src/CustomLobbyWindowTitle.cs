/*
 * Holds an optional title string that the lobby top bar shows in place of a window's default
 * title.
 */
using UnityEngine;

public class CustomLobbyWindowTitle : MMBehavior
{
    public string CustomTitle { get; set; }
}
