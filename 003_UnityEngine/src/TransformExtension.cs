using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shorthands used all over the UI code on Transforms and GameObjects.
/// </summary>
public static class TransformExtension
{
    public static T GetOrAdd<T>(this GameObject go) where T : Component
    {
        T component = go.GetComponent<T>();
        if (component == null)
        {
            component = go.AddComponent<T>();
        }
        return component;
    }

    public static T GetOrAdd<T>(this Transform t) where T : Component
    {
        return t.gameObject.GetOrAdd<T>();
    }

    /// <summary>
    /// Sets the Text on t and returns t, so calls chain.
    /// </summary>
    public static Transform SetText(this Transform t, string text)
    {
        t.GetComponent<Text>().text = text;
        return t;
    }

    public static void SetTextColor(this Transform t, Color color)
    {
        t.GetComponent<Text>().color = color;
    }

    public static void SetActive(this Transform t, bool active)
    {
        t.gameObject.SetActive(active);
    }

    public static void DestroyChildren(this Transform t)
    {
        foreach (Transform child in t)
        {
            Object.Destroy(child.gameObject);
        }
    }

    /// <summary>
    /// The component T on the child at path, or null when there is no such child.
    /// </summary>
    public static T GetChildComponent<T>(this Transform t, string path) where T : Component
    {
        Transform child = t.Find(path);
        return child == null ? null : child.GetComponent<T>();
    }

    public static void ScrollToBottom(this ScrollRect scroll)
    {
        scroll.verticalNormalizedPosition = 0f;
    }
}
