/*
 * Static helpers over GameObject, Component, Transform and Vector3, usable as extension methods.
 * The Component overloads forward to the GameObject versions, which do the work. FindChild does
 * the recursive search, FindChildAndComponent and the DoAction variants build on it, and
 * SetVisible goes through SetSafeActive. Most helpers return null or do nothing when given a null
 * object or action. Component<T> and Root do not check for null.
 */
using System;
using UnityEngine;

/// <summary>
/// The game's helpers over the engine: finding children by name, safe activation, vectors.
/// They are called both as extension methods and as Unity3dHelper.X(...).
/// </summary>
public static class Unity3dHelper
{
    // The component of type T on the object, added first if the object has none.
    public static T Component<T>(this GameObject gameObject) where T : Component
    {
        T component = gameObject.GetComponent<T>();
        // Adding only when missing means a view that already carries T gets no second copy, as in
        // WorldBossRankUI.ShowWorldBossRankUI.
        return component != null ? component : gameObject.AddComponent<T>();
    }

    public static T Component<T>(this Component component) where T : Component
    {
        return component.gameObject.Component<T>();
    }

    // The first object of that name below the object, depth first, inactive ones included.
    public static GameObject FindChild(this GameObject gameObject, string name)
    {
        if (gameObject == null)
        {
            return null;
        }
        // The object's own name is never compared, only its descendants. Each child is checked
        // before its subtree, so for A{B{X}, X} the X under B is found first.
        foreach (Transform child in gameObject.transform)
        {
            if (child.name == name)
            {
                return child.gameObject;
            }
            // Recursion goes as deep as the hierarchy, and a miss visits every descendant.
            GameObject found = child.gameObject.FindChild(name);
            if (found != null)
            {
                return found;
            }
        }
        return null;
    }

    public static GameObject Root(this GameObject gameObject)
    {
        // transform.root is the topmost ancestor, or the object itself when it has no parent.
        // WindowManager.CloseWindow finds the window by the same root.
        return gameObject.transform.root.gameObject;
    }

    public static GameObject FindChild(this Component component, string name)
    {
        return component == null ? null : component.gameObject.FindChild(name);
    }

    public static T FindChildAndComponent<T>(this GameObject gameObject, string name) where T : Component
    {
        GameObject child = gameObject.FindChild(name);
        // Only the found child's own components are searched, not its children's.
        return child == null ? null : child.GetComponent<T>();
    }

    public static T FindChildAndComponent<T>(this Component component, string name) where T : Component
    {
        return component == null ? null : component.gameObject.FindChildAndComponent<T>(name);
    }

    public static void FindChildAndComponentDoAction<T>(this GameObject gameObject, string name, Action<T> action) where T : Component
    {
        T found = gameObject.FindChildAndComponent<T>(name);
        // A null object is already handled inside FindChild; this check covers a missing child or
        // a null action.
        if (found != null && action != null)
        {
            action(found);
        }
    }

    public static void FindChildAndComponentDoAction<T>(this Component component, string name, Action<T> action) where T : Component
    {
        if (component != null)
        {
            component.gameObject.FindChildAndComponentDoAction(name, action);
        }
    }

    public static void FindChildAndDoAction(this GameObject gameObject, string name, Action<GameObject> action)
    {
        GameObject found = gameObject.FindChild(name);
        if (found != null && action != null)
        {
            action(found);
        }
    }

    public static void FindChildAndDoAction(this Component component, string name, Action<GameObject> action)
    {
        if (component != null)
        {
            component.gameObject.FindChildAndDoAction(name, action);
        }
    }

    public static void SafeInvoke(this System.Action action)
    {
        if (action != null)
        {
            action();
        }
    }

    // "x,y,z" as a vector; zero where the text is not three numbers.
    public static Vector3 StringToVector3_DefaultZero(string value)
    {
        // Example: "1, 2,3" gives (1,2,3) after trimming. "1,2" and "1,2,3,4" both give zero,
        // because the count must be exactly three. Null or "" gives zero without splitting.
        string[] parts = string.IsNullOrEmpty(value) ? new string[0] : value.Split(',');
        if (parts.Length != 3)
        {
            return Vector3.zero;
        }
        return new Vector3(parts[0].Trim().ToFloat(0f), parts[1].Trim().ToFloat(0f), parts[2].Trim().ToFloat(0f));
    }

    public static void SafeInvoke<T>(this System.Action<T> action, T value)
    {
        if (action != null)
        {
            action(value);
        }
    }

    public static void SetSafeActive(this GameObject gameObject, bool active)
    {
        // activeSelf, the object's own flag, is compared rather than activeInHierarchy. An object
        // under an inactive parent can therefore count as active and still be hidden.
        if (gameObject != null && gameObject.activeSelf != active)
        {
            gameObject.SetActive(active);
        }
    }

    public static void SetVisible(this Component component, bool visible)
    {
        if (component != null)
        {
            SetSafeActive(component.gameObject, visible);
        }
    }

    public static void SetVisible(this GameObject gameObject, bool visible)
    {
        SetSafeActive(gameObject, visible);
    }

    public static void RemoveAllChild(this GameObject gameObject)
    {
        if (gameObject != null)
        {
            RemoveAllChild(gameObject.transform);
        }
    }

    public static void RemoveAllChild(this Transform transform)
    {
        if (transform == null)
        {
            return;
        }
        // Destroy takes effect only later in the frame. Unparenting first takes the child out of
        // the hierarchy at once, so code running later this frame no longer finds it under
        // transform.
        foreach (Transform child in transform)
        {
            child.parent = null;
            UnityEngine.Object.Destroy(child.gameObject);
        }
    }

    // 7 with 3 digits -> "007"
    public static string ToZeroPaddingString(int number, int digits)
    {
        // PadLeft never shortens the string: 1234 with 3 digits stays "1234".
        return number.ToString().PadLeft(digits, '0');
    }

    public static int GetLayerBit(int layer)
    {
        // Layer 8 gives 256, a mask holding only that layer.
        return 1 << layer;
    }

    public static int GetLayerBit(string layerName)
    {
        return 1 << LayerMask.NameToLayer(layerName);
    }

    public static Vector3 SetY(this Vector3 vector, float y)
    {
        // Vector3 is a struct, so these helpers return a new value and leave the argument
        // unchanged. The caller must assign the result.
        return new Vector3(vector.x, y, vector.z);
    }

    public static Vector3 SetZ(this Vector3 vector, float z)
    {
        return new Vector3(vector.x, vector.y, z);
    }

    public static Vector3 AddY(this Vector3 vector, float y)
    {
        return new Vector3(vector.x, vector.y + y, vector.z);
    }

    // Multiplies axis by axis.
    public static Vector3 Multiply(this Vector3 vector, Vector3 scale)
    {
        // (1,2,3) with (2,0,1) gives (2,0,3).
        return Vector3.Scale(vector, scale);
    }

    // Registers the instance as its type's one instance (StaticClassDataHelper).
    public static void SetStaticClass<T>(this T instance) where T : class
    {
        StaticClassDataHelper<T>.SetStaticClass(instance);
    }
}
