using UnityEngine;

/// <summary>
/// Waiting spinner shown over every UI while a request or a load is pending (view
/// Resources/UI/LoadingIndicator, with an optional "Text" child). Each Show is matched by a Hide;
/// Hide(true) takes it down at once whatever the count.
/// </summary>
public static class LoadingIndicator
{
    static GameObject view;
    static int showCount;

    public static void Show()
    {
        ShowWithText(string.Empty);
    }

    public static void ShowWithText(string text)
    {
        showCount++;
        if (view == null)
        {
            GameObject prefab = Resources.Load<GameObject>("UI/LoadingIndicator");
            if (prefab == null) return;
            view = GameObject.Instantiate(prefab);
            view.name = "LoadingIndicator";
            GameObject.DontDestroyOnLoad(view);
        }
        Transform label = view.transform.Find("Text");
        if (label != null) label.SetText(text);
        view.SetActive(true);
    }

    public static void Hide()
    {
        Hide(false);
    }

    public static void Hide(bool force)
    {
        showCount = force ? 0 : Mathf.Max(0, showCount - 1);
        if (showCount == 0 && view != null)
        {
            view.SetActive(false);
        }
    }
}
