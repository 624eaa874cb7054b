/*
 * A clickable quick-chat entry: SetInfo stores the index and the label, and a pointer click raises
 * onClick with this view so the handler can read PathIndex1.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System;
using DG.Tweening;

public class QuickChatView : MonoBehaviour, IPointerClickHandler {//事件接口的规范形式

    /// <summary>
    ///  点击时调用
    /// </summary>
    public event Action<QuickChatView> onClick;
    private Transform NameText;
    private int PathIndex;

    public int PathIndex1
    {
        get
        {
            return PathIndex;
        }

        set
        {
            PathIndex = value;
        }
    }

    void Awake() {
        NameText = transform.Find("NameText");
    }
    void Start() {
    }

    public void SetInfo(string infoText,int index)
    {
        PathIndex = index;
        NameText.SetText(infoText);
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        // Nothing happens when no handler is attached.
        onClick?.Invoke(this);
    }

}
