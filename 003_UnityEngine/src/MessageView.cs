using System.Collections.Generic;
using UnityEngine;
using Newtonsoft.Json;

public class MessageView : UIBase
{
    private Transform center;
    private Transform prefab;
    private List<Transform> messageList = new List<Transform>();
    private int maxMessageCount = 5;
    static MessageView instance = null;
    public override void OnAwake()
    {
        prefab = transform.Find("Message");
        center = transform.Find("Center");
    }

    /// <summary>
    /// Keeps at most five lines and removes the oldest one first when a sixth arrives.
    /// </summary>
    private void _AddMessage(string text)
    {
        var message = GameObject.Instantiate(prefab).Find("Text").SetText(text);
        message.SetParent(center, false);
        messageList.Add(message);
        if (messageList.Count > maxMessageCount)
        {
            GameObject.Destroy(messageList[0].gameObject);
            messageList.RemoveAt(0);
        }
    }

    /// <summary>
    /// The component is added to a scene copy of the loaded prefab, not to the asset itself, and is kept
    /// in a static field.
    /// </summary>
    public static void AddMessage(string text)
    {
        if (instance == null)
        {
            instance = GameObject.Instantiate(Resources.Load<GameObject>("MessageBox/Message")).AddComponent<MessageView>();
        }
        instance._AddMessage(text);
    }
}
