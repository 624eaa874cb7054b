using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Main-thread dispatcher: any thread queues an action, the hidden Loom object runs the queue in
/// its Update, in queue order.
/// </summary>
public class Loom : MonoBehaviour
{
    private static Loom current;
    private static readonly List<Action> queued = new List<Action>();
    private readonly List<Action> running = new List<Action>();

    /// <summary>
    /// Creates the dispatcher object once; call it from the main thread.
    /// </summary>
    public static void Initialize()
    {
        if (current != null) return;
        GameObject go = new GameObject("Loom");
        DontDestroyOnLoad(go);
        current = go.AddComponent<Loom>();
    }

    public static void QueueOnMainThread(Action action)
    {
        lock (queued)
        {
            queued.Add(action);
        }
    }

    void Update()
    {
        lock (queued)
        {
            running.AddRange(queued);
            queued.Clear();
        }
        foreach (Action action in running)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }
        running.Clear();
    }
}
