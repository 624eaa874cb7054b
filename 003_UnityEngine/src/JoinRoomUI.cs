/*
 * Keypad for entering a six-digit room number. Each child of ButtonList gets a uEventListener, and
 * a click parses the digit from the pressed object's Text and passes it to SetValue. SetValue
 * appends the digit to RoomIdText and counts it in m_inputIndex, and once six digits are in, it
 * sends the number as an enter-room request. Delete removes the last digit, re-input clears them
 * all, and close destroys the panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class JoinRoomUI : UIBase
{
    Transform ButtonList;
    Button CloseButton;
    Button DeleteButton;
    Button ReInputButton;
    Transform RoomIdText;

    /// <summary>
    /// Number of digits shown in RoomIdText, between 0 and 6. SetValue, OnClickDelete and
    /// ResetInput change it, and each keeps it in step with the length of the text.
    /// </summary>
    int m_inputIndex;

    public override void OnAwake()
    {
        RoomIdText = transform.Find("RoomIdText");

        ButtonList = transform.Find("ButtonList");

        CloseButton = transform.Find("CloseButton").GetComponent<Button>();
        DeleteButton = transform.Find("DeleteButton").GetComponent<Button>();
        ReInputButton = transform.Find("ReInputButton").GetComponent<Button>();
    }

    protected override void InitUI()
    {
    }

    protected override void OnAddListener()
    {
        foreach(Transform t in ButtonList)
        {
            uEventListener listener = t.GetOrAdd<uEventListener>();
            listener.PointerClicked += OnClickButton;
        }
        DeleteButton.onClick.AddListener(OnClickDelete);
        ReInputButton.onClick.AddListener(ResetInput);
        CloseButton.onClick.AddListener(CloseUI);
    }



    protected override void OnRemoveListener()
    {
        foreach (Transform t in ButtonList)
        {
            uEventListener listener = t.GetOrAdd<uEventListener>();
            listener.PointerClicked -= OnClickButton;
        }
        DeleteButton.onClick.RemoveListener(OnClickDelete);
        ReInputButton.onClick.RemoveListener(ResetInput);
        CloseButton.onClick.RemoveListener(CloseUI);
    }

    void OnClickButton(UnityEngine.EventSystems.PointerEventData eventData)
    {
        // int.Parse throws if the pressed key's child Text is not a number, so every child of
        // ButtonList must carry a digit label.
        SetValue(int.Parse(eventData.pointerPress.GetComponentInChildren<Text>().text));
    }

    internal static void Show()
    {
        GUIManager.Instance.LoadChildUI<JoinRoomUI>("JoinRoomUI");
    }

    public void SetValue(int value)
    {
        string roomId = RoomIdText.GetComponent<Text>().text;
        if (m_inputIndex < 6){
            roomId += value.ToString();
            RoomIdText.SetText(roomId);
            m_inputIndex++;
        }
        // This is checked after the append, so the sixth press both adds its digit and sends the
        // request. For example, presses 1,2,3,4,5,6 give the text "123456" and EnterRoomRequest
        // with 123456. A leading zero is lost in the parse, so "012345" is sent as 12345.
        if (m_inputIndex > 5)
        {
            PlayerRequest.EnterRoomRequest(GameManager.Instance.NetworkManager, int.Parse(roomId));
        }
    }

    void OnClickDelete()
    {
        if (m_inputIndex > 0)
        {
            m_inputIndex--;
            string shown = RoomIdText.GetComponent<Text>().text;
            RoomIdText.SetText(shown.Substring(0, shown.Length - 1));
        }
    }

    void ResetInput()
    {
        RoomIdText.SetText(string.Empty);
        m_inputIndex = 0;
    }

    void CloseUI()
    {
        GameObject.Destroy(gameObject);
    }

}
