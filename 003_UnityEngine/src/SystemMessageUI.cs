/*
 * System message centre screen. Show stores an SDK query result, fills the list with one
 * SysMessageItemView row per message, and then attaches a top bar. The back button opens the user
 * info page of the main page group.
 */
using UnityEngine;
using UnityEngine.UI;
using NIM;
using NIM.Session;
using NIM.Team;
using NIM.SysMessage;
using Network.Message;
using SimpleJSON;

public class SystemMessageUI : UIBase 
{
    TopBarUI topBarUI;
    ListView messageList;
    NIMSysMsgQueryResult msgQueryResult;

	public SystemMessageUI()
	{
	}

	public override void OnAwake()
	{
        messageList = LayerFront.Find("Comp_Scroll/Comp_grid").GetComponent<ListView>();
	}

	protected override void InitUI()
    {
       
    }

    protected override void OnAddListener()
    {
        topBarUI.OnClickBtnBack += OnClickExitButn;
    }

    protected override void OnRemoveListener()
    {
        topBarUI.OnClickBtnBack -= OnClickExitButn;
    }

    void OnClickExitButn()
    {
        MainPageGroupUI.ShowUserInfo(null,true);
    }

    void ShowMsgQueryResult()
    {
        // Each element of MsgCollection is cast to NIMSysMessageContent in the row builder, so the
        // collection must hold only that type.
        messageList.InitListView(msgQueryResult.MsgCollection, OnInitMessageListView);
    }

    void OnInitMessageListView(GameObject go, object info)
    {
        SysMessageItemView item = go.GetOrAdd<SysMessageItemView>();
        item.SysMessageView((NIMSysMessageContent)info);
    }

    static internal void Show(NIMSysMsgQueryResult result)
    {
        GUIManager.Instance.LoadUI<SystemMessageUI>("SystemMessageUI",
          (ui) =>
          {
              // The result has to be stored before ShowMsgQueryResult, which reads it straight
              // away; a null result would throw there.
              ui.msgQueryResult = result;
              ui.ShowMsgQueryResult();
              GUIManager.Instance.ShowChildUI<TopBarUI>("TopBarUI", delegate(TopBarUI topui)
              {
                  ui.topBarUI = topui;
                  ui.topBarUI.SetTitleInfo(L10N.Localize("消息中心"));
              });
          });
    }
}
