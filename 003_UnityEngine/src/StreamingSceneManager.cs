using System;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Loads a scene over a frame and reports progress and the end to the caller; runs on the
/// persistent CoroutineManager so the scene change does not stop it.
/// </summary>
public static class StreamingSceneManager
{
    public static void LoadingScene(string sceneName, Action<float> onProgress, Action<bool> onFinish)
    {
        CoroutineManager.Add(Loading(sceneName, onProgress, onFinish));
    }

    private static IEnumerator Loading(string sceneName, Action<float> onProgress, Action<bool> onFinish)
    {
        if (onProgress != null) onProgress(0f);
        yield return null;
        SceneManager.LoadScene(sceneName);
        // The new scene is in place from the next frame on.
        yield return null;
        if (onProgress != null) onProgress(1f);
        if (onFinish != null) onFinish(true);
    }
}
