// The host: it does Unity's part and no more. It registers what each scene index holds, loads
// scene 0, runs the frame loop and plays the user's part from typed commands:
//   frames <n>            run n frames (1/30 s each, in real time)
//   click <object path>   an NGUI click on the object (its OnClick receivers)
//   type <path> <text>    type text into the object's UIInput
//   key <KeyCode>         press a key (Escape: the device's back key) for one frame
//   send <path> <method> [argument]   send a message to the object, as the editor's buttons do
//   set <path> <field> <value>   set a component's field, as the editor's Inspector does
//   verify                run the data verifiers (the editor's checks) and print each result
//   dump                  the active hierarchy, with each label's text and sprite's name
//   quit
// A path that holds spaces is written in double quotes; click takes the rest of its line. A path
// reaches the window opened last where several match; "name[n]" picks the n-th of same-named ones.
// Started with a tool scene's name (AssetBundleTest, or EffectPreview <hero template id>), it
// opens that scene instead of the splash, as the editor plays it.
// The game's server is not rebuilt: the stand-in (stubs/GameServer) runs on loopback beside it.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;

public static class Program
{
    public static int Main(string[] args)
    {
        using (new GameServer())
        {
            RegisterScenes();
            if (args.Length == 0) Application.LoadLevel((int)SCENE_NO.SCENE_SPLASH);
            else if (!StartToolScene(args)) return 1;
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

    // The tool scenes a developer opens in the editor and plays.
    public static bool StartToolScene(string[] args)
    {
        switch (args[0])
        {
            case "AssetBundleTest":
                UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Art/UI/AssetBundleTestUI"));
                return true;
            case "EffectPreview":
                FirstInit.InitializeInOrder_DataSheet(true);
                GameObject hero = new GameObject("CharacterAnimator");
                hero.AddComponent<Animator>();
                hero.AddComponent<CharacterAnimator>().HeroTemplateId = args.Length > 1 ? int.Parse(args[1]) : 0;
                return true;
        }
        Console.Error.WriteLine("tool scenes: AssetBundleTest, EffectPreview <hero template id>");
        return false;
    }

    // The command's words; a word in double quotes may hold spaces.
    static List<string> Words(string command)
    {
        List<string> words = new List<string>();
        foreach (Match m in Regex.Matches(command, "\"([^\"]*)\"|(\\S+)"))
            words.Add(m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value);
        return words;
    }

    public static bool Run(string command, System.IO.TextWriter output)
    {
        List<string> words = Words(command);
        if (words.Count == 0) return true;
        switch (words[0])
        {
            case "quit":
                return false;
            case "frames":
                // In real time, as the device would run them.
                for (int i = words.Count > 1 ? int.Parse(words[1]) : 1; i > 0; i--)
                {
                    Engine.Frame();
                    System.Threading.Thread.Sleep((int)(Engine.FrameTime * 1000));
                }
                break;
            case "click":
                GameObject target = Find(command.Substring(words[0].Length).Trim().Trim('"'), output);
                if (target != null) target.SendMessage("OnClick", null, SendMessageOptions.DontRequireReceiver);
                Engine.Frame();
                break;
            case "type":
                GameObject field = Find(words.Count > 1 ? words[1] : "", output);
                Component input = field == null ? null : field.GetComponent("UIInput");
                if (input != null) input.GetType().GetProperty("value").SetValue(input, string.Join(" ", words.GetRange(2, words.Count - 2)));
                else if (field != null) output.WriteLine("no UIInput on " + words[1]);
                Engine.Frame();
                break;
            case "key":
                KeyCode key;
                if (Enum.TryParse(words.Count > 1 ? words[1] : "Escape", out key)) Input.PressKey(key);
                else output.WriteLine("no key " + words[1]);
                Engine.Frame();
                break;
            case "send":
                GameObject receiver = Find(words.Count > 1 ? words[1] : "", output);
                int number;
                object argument = words.Count < 4 ? null : int.TryParse(words[3], out number) ? (object)number : words[3];
                if (receiver != null && words.Count > 2) receiver.SendMessage(words[2], argument, SendMessageOptions.DontRequireReceiver);
                Engine.Frame();
                break;
            case "set":
                // A field of one of the object's components set, as the editor's Inspector does.
                GameObject owner = Find(words.Count > 1 ? words[1] : "", output);
                if (owner != null && words.Count > 3 && !SetField(owner, words[2], words[3])) output.WriteLine("no field " + words[2] + " on " + words[1]);
                Engine.Frame();
                break;
            case "verify":
                FirstInit.InitializeInOrder_DataSheet(true);
                foreach (Func<bool> check in new Func<bool>[] { DataVerifierAtlasConfig.CheckAtlasConfig, DataVerifierBattleStartAni.CheckBattleStartAniScript,
                    DataVerifierCharacterVoice.CheckCharacterVoice, DataVerifierGoldDungeon.CheckGoldDungeonData, DataVerifierImageTextViewer.CheckImageTextViewScriptIds,
                    DataVerifierItemIcon.CheckItemIcon, DataVerifierItemIcon.CheckSkillItemBuffIcon, DataVerifierLabelLocalize.CheckVerifierLabelLocalize })
                    output.WriteLine(check.Method.DeclaringType.Name + "." + check.Method.Name + ": " + (check() ? "passed" : "failed"));
                break;
            case "dump":
                foreach (GameObject root in Engine.Roots()) Dump(root.transform, "", output);
                break;
            default:
                output.WriteLine("commands: frames <n>, click <path>, type <path> <text>, key <KeyCode>, send <path> <method> [argument], set <path> <field> <value>, verify, dump, quit");
                break;
        }
        return true;
    }

    // The object a user reaches by a path of names from a root. Where several open windows (roots)
    // match, the one opened last, which lies on top; "name[n]" is the n-th active object of that
    // name among its siblings, counted from 1 (roots from the top). A lone name is also sought
    // anywhere, as GameObject.Find does.
    static GameObject Find(string path, System.IO.TextWriter output)
    {
        string[] parts = path.TrimStart('/').Split('/');
        List<Transform> roots = new List<Transform>();
        foreach (GameObject root in Engine.Roots()) roots.Insert(0, root.transform);
        GameObject go = null;
        foreach (Transform root in Named(roots, parts[0]))
        {
            Transform t = root;
            for (int i = 1; i < parts.Length && t != null; i++)
            {
                List<Transform> found = Named(t, parts[i]);
                t = found.Count > 0 ? found[0] : null;
            }
            if (t != null) { go = t.gameObject; break; }
        }
        if (go == null && parts.Length == 1 && path.Length > 0) go = GameObject.Find(path);
        if (go == null) output.WriteLine("not found: " + path);
        return go;
    }

    // The active ones of that name, or only the n-th of them.
    static List<Transform> Named(System.Collections.IEnumerable siblings, string part)
    {
        Match m = Regex.Match(part, "^(.*)\\[(\\d+)\\]$");
        string name = m.Success ? m.Groups[1].Value : part;
        List<Transform> found = new List<Transform>();
        foreach (Transform t in siblings) if (t.name == name && t.gameObject.activeInHierarchy) found.Add(t);
        if (!m.Success) return found;
        int n = int.Parse(m.Groups[2].Value);
        return n >= 1 && n <= found.Count ? found.GetRange(n - 1, 1) : new List<Transform>();
    }

    static bool SetField(GameObject owner, string name, string text)
    {
        foreach (Component c in owner.GetComponents<Component>())
        {
            FieldInfo f = c.GetType().GetField(name);
            PropertyInfo p = f == null ? c.GetType().GetProperty(name) : null;
            Type type = f != null ? f.FieldType : p != null && p.CanWrite ? p.PropertyType : null;
            if (type == null) continue;
            object value = type.IsEnum ? Enum.Parse(type, text) : Convert.ChangeType(text, type, System.Globalization.CultureInfo.InvariantCulture);
            if (f != null) f.SetValue(c, value); else p.SetValue(c, value);
            return true;
        }
        return false;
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
            FieldInfo f = c.GetType().GetField(member);
            return f == null ? null : (string)f.GetValue(c);
        }
        return null;
    }
}
