/*
 * Pop-up that steps through pending friend requests stored on the current WorldState, showing one
 * name at a time. UpDateRequestList starts at state.StrangerIndex, and OK or NO move the index
 * forward. After the last entry, CloseUI destroys the pop-up and clears the state's list and
 * index. Close, through TeamCloseUI, instead saves the current index back to the state, so a later
 * Show resumes at the same request. Event_FriendRequestUI_Close reports true when the list is
 * shown and false when it is fully dismissed.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using Network.Message;
using System;
using NIM;

public class FriendRequestUI : UIBase {

    Button NOButton;
    Button OKButton;
    Transform InfoText;
    private List<FriendData> nameList;
    private int messageIndex;
    WorldState state;

    public List<Network.Message.FriendData> NameList
    {
        get
        {
            return nameList;
        }

        set
        {
            nameList = value;
        }
    }

    public override void OnAwake()
    {
        // state is null when the current game state is not a WorldState.
        state = GameManager.Instance.currentState as WorldState;
        NameList = new List<FriendData>();

        NOButton = this.transform.Find("NOButton").GetComponent<Button>();
        OKButton = this.transform.Find("OKButton").GetComponent<Button>();
        InfoText = this.transform.Find("InfoText");
    }

    protected override void InitUI()
    {
    }

    protected override void OnAddListener()
    {
        NOButton.onClick.AddListener(OnClickNOButton);
        OKButton.onClick.AddListener(OnClickOKButton);
    }
    protected override void OnRemoveListener()
    {
        NOButton.onClick.RemoveListener(OnClickNOButton);
        OKButton.onClick.RemoveListener(OnClickOKButton);
    }

    void UpDateRequestList()
    {
        // Resumes from the index saved by TeamCloseUI, or from 0 after CloseUI has reset it.
        messageIndex = state.StrangerIndex;
        NameList.Clear();
        // From here on NameList is the state's own Strangers list object, not a copy.
        NameList = state.Strangers;
        if (NameList.Count > 0)
        {
            RefreshInfoText(NameList[messageIndex]);
        }
        if (Event_FriendRequestUI_Close != null)
        {
            Event_FriendRequestUI_Close(true);
        }
    }

    public static  event Action<bool> Event_FriendRequestUI_Close;

    private void RefreshInfoText(FriendData data)
    {
        InfoText.SetText(L10N.Localize("玩家("+data.name+")申请成为你的好友"));
    }

    /// <summary>
    /// OK and NO both only move to the next request; neither sends a reply.
    /// </summary>
    void OnClickOKButton()
    {
        messageIndex++;
        if (messageIndex < NameList.Count)
        {
            RefreshInfoText(NameList[messageIndex]);
        }
        else
        {
            CloseUI();
        }
    }

    void OnClickNOButton()
    {
        messageIndex++;
        if (messageIndex < NameList.Count)
        {
            RefreshInfoText(NameList[messageIndex]);
        }
        else
        {
            CloseUI();
        }
    }

    void CloseUI()
    {
       
        Destroy(this.gameObject);
        // Clearing Strangers and resetting StrangerIndex makes the next UpDateRequestList start
        // over at index 0.
        state.Strangers = null;
        state.StrangerIndex = 0;
        if (Event_FriendRequestUI_Close != null)
        {
            Event_FriendRequestUI_Close(false);
        }
    }

    internal static void Show(string senderId="")
    { 
        GUIManager.Instance.LoadChildUI<FriendRequestUI>("FriendRequestUI", ui =>
        {
            // A non-empty senderId goes to ShowTheAddRequest; the default empty string shows the
            // stored list instead.
            if (senderId != string.Empty)
            {
                ui.ShowTheAddRequest(senderId);
            }
            else
            {
                ui.UpDateRequestList();
            }
        });
    }

    private void ShowTheAddRequest(string data)
    {

    }

    public void TeamCloseUI()
    {
        // Saves the current position so the next UpDateRequestList continues from the request now
        // on screen rather than from the first.
        state.StrangerIndex = messageIndex;
      
        Destroy(this.gameObject);
    }

    internal static void Close()
    {
        FriendRequestUI ui = GUIManager.Instance.GetChildUI<FriendRequestUI>();
        if (ui != null)
        {
            ui.TeamCloseUI();
        }
    }

}
