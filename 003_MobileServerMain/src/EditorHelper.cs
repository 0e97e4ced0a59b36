using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// What the data verifiers look through: every view under Resources/, the labels in them, and
/// the sounds the sheets name.
/// </summary>
public class EditorHelper : SingletonFactory<EditorHelper>
{
    // Each view (*.prefab) under Resources/, loaded.
    public List<GameObject> GetAllGameObjectInResource()
    {
        List<GameObject> result = new List<GameObject>();
        foreach (string file in Directory.GetFiles(Resources.RootPath, "*.prefab", SearchOption.AllDirectories))
        {
            string path = Path.ChangeExtension(file.Substring(Resources.RootPath.Length + 1), null).Replace('\\', '/');
            GameObject view = Resources.Load<GameObject>(path);
            if (view != null)
            {
                result.Add(view);
            }
        }
        return result;
    }

    // Every label of every view, with the view it is in.
    public Dictionary<UILabel, string> GetAllUILabel()
    {
        Dictionary<UILabel, string> result = new Dictionary<UILabel, string>();
        foreach (GameObject view in GetAllGameObjectInResource())
        {
            foreach (UILabel label in view.GetComponentsInChildren<UILabel>(true))
            {
                result[label] = view.name;
            }
        }
        return result;
    }

    // An empty path is allowed; a named sound must load, or the error names where it was read.
    public bool CheckVerifySoundPath(string soundPath, string where)
    {
        if (string.IsNullOrEmpty(soundPath))
        {
            return true;
        }
        if (Resources.Load<AudioClip>(soundPath) == null)
        {
            DebugLogHelper.LogError(string.Format("{0}{1} sound not exist", where, soundPath));
            return false;
        }
        return true;
    }
}
