/*
 * Shows the player's battle log. Show loads the screen, sends the log request and attaches a top
 * bar. The answer arrives through PlayerHandler.Event_BATTLE_WATER_ANSWER and fills the list with
 * one WaterItemView per entry, in reverse of the order received. That event is subscribed in
 * OnAwake and unsubscribed in OnRemoveListener, together with the top bar's back handler.
 */
using UnityEngine;
using UnityEngine.UI;
using Network.Message;
using System.Collections.Generic;
using System;

public class BattleWaterUI : UIBase {

    TopBarUI topBarUI;
    ListView WaterList;

    public override void OnAwake()
    {
        WaterList = LayerFront.Find("Comp_Scroll/Comp_grid"). GetComponent<ListView>();
        PlayerHandler.Event_BATTLE_WATER_ANSWER += RefreshTheWaterList;
    }

    protected override void InitUI()
    {
		             
    }

    protected override void OnAddListener()
    {
        // topBarUI is assigned only inside the ShowChildUI callback in Show, so this line needs
        // that callback to have run first.
        topBarUI.OnClickBtnBack += OnClickExitButn;
    }
    protected override void OnRemoveListener()
    {
        topBarUI.OnClickBtnBack -= OnClickExitButn;
        PlayerHandler.Event_BATTLE_WATER_ANSWER -= RefreshTheWaterList ;
    }


    private  void RefreshTheWaterList(List<PlayGameLog> logList)
    {
        Debug.Log("UI收到战绩流水结果展示" + ObjectOutput.Dump(logList));
        // Reverses the received list in place, so the event's own list object is changed before it
        // is bound to the ListView.
        logList.Reverse();
        WaterList.InitListView(logList, OnInitWaterView);
    }

    private void OnInitWaterView(GameObject go, object info)
    {
        go.GetOrAdd<EmptyGraphic>();
        WaterItemView itemView = go.GetOrAdd<WaterItemView>();
        // info is cast with as, so an item that is not a PlayGameLog reaches ShowTheBattleInfo as
        // null.
        itemView.ShowTheBattleInfo(info as PlayGameLog);
    }

    void OnClickExitButn()
    {
        MainPageGroupUI.ShowUserInfo(null, true);
    } 

    internal static void Show()
    {
        GUIManager.Instance.LoadUI<BattleWaterUI>("BattleWaterUI", ui =>
        {
            // The request goes out before the top bar exists; its answer is handled by
            // RefreshTheWaterList, which was subscribed in OnAwake.
            PlayerRequest.PlayGameLogRequest(GameManager.Instance.NetworkManager);
            Debug.Log("发出查询战绩流水请求");
            GUIManager.Instance.ShowChildUI<TopBarUI>("TopBarUI",
                topui =>
                {
                    ui.topBarUI = topui;
                    ui.topBarUI.SetTitleInfo(L10N.Localize("个人战绩"));

                });
        });
    }
}
