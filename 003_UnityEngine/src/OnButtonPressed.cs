/*
 * Forwards pointer down and up on this object to two static events shared by every instance, so a
 * listener hears any such button without a reference to it.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Press-to-talk button: pressing raises Event_VOICEBUTTON_DOWN, releasing Event_VOICEBUTTON_UP.
/// </summary>
public class OnButtonPressed : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public static event Action Event_VOICEBUTTON_DOWN;
    public static event Action Event_VOICEBUTTON_UP;

    public void OnPointerDown(PointerEventData eventData)
    {
        // Raising an event with no subscribers would throw, so it is skipped then.
        if (Event_VOICEBUTTON_DOWN != null)
        {
            Event_VOICEBUTTON_DOWN();
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        if (Event_VOICEBUTTON_UP != null)
        {
            Event_VOICEBUTTON_UP();
        }
    }
}
