using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Loads UI panels from the views in Resources/UI/ (named after the panel) under one UI root kept
/// across scenes. A page is the full-screen panel (one at a time, LoadUI); children are pop-ups and
/// bars drawn over it (LoadChildUI, ShowChildUI). Loading is synchronous: the panel has run
/// OnAwake when the callback is called, and InitUI/OnAddListener run after the callback.
/// </summary>
public class GUIManager
{
    const string UIPath = "UI/";

    static GUIManager instance;
    public static GUIManager Instance
    {
        get
        {
            if (instance == null) instance = new GUIManager();
            return instance;
        }
    }

    Transform root;
    bool isPortrait;
    UIBase currentUI;
    readonly List<UIBase> childUIs = new List<UIBase>();

    Transform Root
    {
        get
        {
            if (root == null)
            {
                GameObject go = new GameObject("UIRoot");
                go.AddComponent<Canvas>();
                go.AddComponent<CanvasScaler>();
                GameObject.DontDestroyOnLoad(go);
                root = go.transform;
                // Children are drawn over pages, so they sit in a later layer.
                new GameObject("Pages").transform.SetParent(root, false);
                new GameObject("Children").transform.SetParent(root, false);
                orientationScreen(isPortrait);
            }
            return root;
        }
    }

    /// <summary>
    /// Loads a page and closes the current page and its Normal children. With reload false, a page
    /// of the same type that is already showing is kept and handed to the callback again.
    /// </summary>
    public void LoadUI<T>(string prefabName, Action<T> onLoaded = null, bool reload = true) where T : UIBase
    {
        T ui = currentUI as T;
        if (reload || ui == null)
        {
            CloseUI(currentUI);
            currentUI = null;
            CloseChildren(ChildType.Normal);
            ui = Create<T>(prefabName, "Pages");
            if (ui == null) return;
            currentUI = ui;
        }
        if (onLoaded != null) onLoaded(ui);
    }

    /// <summary>
    /// Opens a new child panel over the current page, even when one of the same type is open.
    /// </summary>
    public void LoadChildUI<T>(string prefabName, Action<T> onLoaded = null) where T : UIBase
    {
        T ui = Create<T>(prefabName, "Children");
        if (ui == null) return;
        childUIs.Add(ui);
        if (onLoaded != null) onLoaded(ui);
    }

    /// <summary>
    /// Shows the open child panel of this type, or loads it when there is none.
    /// </summary>
    public void ShowChildUI<T>(string prefabName, Action<T> onShown = null) where T : UIBase
    {
        T ui = GetChildUI<T>();
        if (ui == null)
        {
            LoadChildUI<T>(prefabName, onShown);
            return;
        }
        ui.gameObject.SetActive(true);
        if (onShown != null) onShown(ui);
    }

    /// <summary>
    /// The open child panel of this type, or null.
    /// </summary>
    public T GetChildUI<T>() where T : UIBase
    {
        childUIs.RemoveAll(x => x == null);
        foreach (UIBase ui in childUIs)
        {
            if (ui is T) return (T)ui;
        }
        return null;
    }

    /// <summary>
    /// Closes the page and every child but the Retain ones.
    /// </summary>
    public void CloseAllUI()
    {
        CloseUI(currentUI);
        currentUI = null;
        CloseChildren(ChildType.Normal);
        CloseChildren(ChildType.LoadingWindow);
    }

    /// <summary>
    /// Sets the UI root's reference resolution for portrait (true) or landscape (false).
    /// </summary>
    public void orientationScreen(bool portrait)
    {
        isPortrait = portrait;
        CanvasScaler scaler = Root.GetComponent<CanvasScaler>();
        scaler.referenceResolution = portrait
            ? new Vector2(FrameSetting.HEIGHT_UI, FrameSetting.WIDTH_UI)
            : new Vector2(FrameSetting.WIDTH_UI, FrameSetting.HEIGHT_UI);
    }

    T Create<T>(string prefabName, string layer) where T : UIBase
    {
        GameObject prefab = Resources.Load<GameObject>(UIPath + prefabName);
        if (prefab == null)
        {
            Debug.LogError("UI view not found: " + UIPath + prefabName);
            return null;
        }
        GameObject go = GameObject.Instantiate(prefab, Root.Find(layer));
        go.name = prefabName;
        return go.GetOrAdd<T>();
    }

    void CloseChildren(ChildType type)
    {
        childUIs.RemoveAll(x => x == null);
        foreach (UIBase ui in childUIs.FindAll(x => x.ChildType == type))
        {
            CloseUI(ui);
            childUIs.Remove(ui);
        }
    }

    static void CloseUI(UIBase ui)
    {
        if (ui != null)
        {
            GameObject.Destroy(ui.gameObject);
        }
    }
}
