/*
 * Loads assets from Unity's Resources folders by path, logging an error for a missing asset and
 * still returning the null result to the caller.
 */
using UnityEngine;

/// <summary>
/// Loads assets by their Resources path (e.g. "HHMJ/RES/que_wan").
/// </summary>
public static class ResourceMgr
{
    public static Object Load(string path)
    {
        Object asset = Resources.Load(path);
        if (asset == null) Debug.LogError("ResourceMgr: resource not found: " + path);
        return asset;
    }

    public static T Load<T>(string path) where T : Object
    {
        // This also yields null when the asset at path is not of type T.
        T asset = Resources.Load<T>(path);
        if (asset == null) Debug.LogError("ResourceMgr: resource not found: " + path);
        return asset;
    }
}
