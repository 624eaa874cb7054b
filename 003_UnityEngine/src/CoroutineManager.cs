using System.Collections;
using UnityEngine;

/// <summary>
/// Runs coroutines for static code on a hidden object that survives scene loads.
/// </summary>
public class CoroutineManager : MonoBehaviour
{
    private static CoroutineManager instance;

    public static void Add(IEnumerator routine)
    {
        if (instance == null)
        {
            GameObject go = new GameObject("CoroutineManager");
            DontDestroyOnLoad(go);
            instance = go.AddComponent<CoroutineManager>();
        }
        instance.StartCoroutine(routine);
    }
}
