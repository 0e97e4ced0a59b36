// The host: it does Unity's part and no more. It registers what each scene index holds, loads
// scene 0, runs the frame loop and plays the user's part from typed commands:
//   frames <n>            run n frames (1/30 s each, in real time)
//   click <object path>   an NGUI click on the object (its OnClick receivers)
//   type <path> <text>    type text into the object's UIInput
//   dump                  the active hierarchy, with each label's text and sprite's name
//   quit
// The game's server is not rebuilt: the stand-in (stubs/GameServer) runs on loopback beside it.
using System;
using System.Reflection;
using UnityEngine;

public static class Program
{
    public static int Main(string[] args)
    {
        using (new GameServer())
        {
            RegisterScenes();
            Application.LoadLevel((int)SCENE_NO.SCENE_SPLASH);
            Engine.Frame();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (!Run(line.Trim(), Console.Out)) break;
            }
        }
        return 0;
    }

    // Each scene holds one root object with its scene script; scenes whose script is not in the
    // build yet are an empty root named after the scene.
    public static void RegisterScenes()
    {
        Engine.Scenes[(int)SCENE_NO.SCENE_SPLASH] = () => new GameObject("SplashUI").AddComponent<SplashUI>();
        Engine.Scenes[(int)SCENE_NO.SCENE_INTRO] = () => new GameObject("Intro").AddComponent<FirstInit>();
        Engine.Scenes[(int)SCENE_NO.SCENE_LOBBY] = () => new GameObject("LobbyUI").AddComponent<LobbyUI>();
        Engine.Scenes[(int)SCENE_NO.SCENE_BATTLE] = () => new GameObject("BattleStage").AddComponent<BattleStageManager>();
        foreach (SCENE_NO scene in Enum.GetValues(typeof(SCENE_NO)))
        {
            if (!Engine.Scenes.ContainsKey((int)scene))
            {
                string name = scene.ToString();
                Engine.Scenes[(int)scene] = () => new GameObject(name);
            }
        }
    }

    public static bool Run(string command, System.IO.TextWriter output)
    {
        string[] parts = command.Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
        if (parts.Length == 0) return true;
        switch (parts[0])
        {
            case "quit":
                return false;
            case "frames":
                // In real time, as the device would run them.
                for (int i = parts.Length > 1 ? int.Parse(parts[1]) : 1; i > 0; i--)
                {
                    Engine.Frame();
                    System.Threading.Thread.Sleep((int)(Engine.FrameTime * 1000));
                }
                break;
            case "click":
                GameObject target = Find(parts, output);
                if (target != null) target.SendMessage("OnClick", null, SendMessageOptions.DontRequireReceiver);
                Engine.Frame();
                break;
            case "type":
                GameObject field = Find(parts, output);
                Component input = field == null ? null : field.GetComponent("UIInput");
                if (input != null) input.GetType().GetProperty("value").SetValue(input, parts.Length > 2 ? parts[2] : "");
                else if (field != null) output.WriteLine("no UIInput on " + parts[1]);
                Engine.Frame();
                break;
            case "dump":
                foreach (GameObject root in Engine.Roots()) Dump(root.transform, "", output);
                break;
            default:
                output.WriteLine("commands: frames <n>, click <path>, type <path> <text>, dump, quit");
                break;
        }
        return true;
    }

    static GameObject Find(string[] parts, System.IO.TextWriter output)
    {
        GameObject go = parts.Length > 1 ? GameObject.Find(parts[1]) : null;
        if (go == null) output.WriteLine("not found: " + (parts.Length > 1 ? parts[1] : ""));
        return go;
    }

    static void Dump(Transform t, string indent, System.IO.TextWriter output)
    {
        if (!t.gameObject.activeInHierarchy || (t.gameObject.hideFlags & HideFlags.HideInHierarchy) != 0) return;
        string line = indent + t.name;
        foreach (Component c in t.gameObject.GetComponents<Component>())
        {
            if (c is Transform) continue;
            string shown = Shown(c, "UILabel", "text") ?? Shown(c, "UISprite", "spriteName");
            line += " [" + c.GetType().Name + (shown != null ? " \"" + shown + "\"" : "") + "]";
        }
        output.WriteLine(line);
        foreach (Transform child in t) Dump(child, indent + "  ", output);
    }

    static string Shown(Component c, string typeName, string member)
    {
        for (Type t = c.GetType(); t != null; t = t.BaseType)
        {
            if (t.Name != typeName) continue;
            PropertyInfo p = c.GetType().GetProperty(member);
            return p == null ? null : (string)p.GetValue(c);
        }
        return null;
    }
}
