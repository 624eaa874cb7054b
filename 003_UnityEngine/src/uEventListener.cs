using System;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Turns a click on any UI object into a PointerClicked event.
/// </summary>
public class uEventListener : MonoBehaviour, IPointerClickHandler
{
    public event Action<PointerEventData> PointerClicked;

    public void OnPointerClick(PointerEventData eventData)
    {
        if (PointerClicked != null)
        {
            PointerClicked(eventData);
        }
    }
}
