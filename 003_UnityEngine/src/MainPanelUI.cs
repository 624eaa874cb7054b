/*
 * Main lobby panel with three buttons: back, create room and join room. OnAwake finds the buttons
 * under LayerFront, and the listener overrides wire and unwire their click handlers. Back asks the
 * player to confirm before leaving the platform. Create room opens the creation screen with the
 * first configured game.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections.Generic;

public class MainPanelUI : UIBase
{
    private Button Button_Back;
    private Button Button_NewRoom;
    private Button Button_JoinRoom;

    public MainPanelUI()
    {
    }


    public override void OnAwake()
    {
        // Sets the screen orientation before the buttons are looked up; the false argument is
        // passed as given.
        GUIManager.Instance.orientationScreen(false);
        Button_Back = LayerFront.Find("Button_Back").GetComponent<Button>();
        Button_NewRoom = LayerFront.Find("Button_NewRoom").GetComponent<Button>();
        Button_JoinRoom = LayerFront.Find("Button_JoinRoom").GetComponent<Button>();
    }

    protected override void InitUI()
    {

    }

    protected override void OnAddListener()
    {
        Button_NewRoom.onClick.AddListener(OnClickNewRoom);
        Button_JoinRoom.onClick.AddListener(OnClickJoinRoom);
        Button_Back.onClick.AddListener(OnClickOutGame);
    }

    protected override void OnRemoveListener()
    {
        Button_NewRoom.onClick.RemoveListener(OnClickNewRoom);
        Button_JoinRoom.onClick.RemoveListener(OnClickJoinRoom);
        Button_Back.onClick.RemoveListener(OnClickOutGame);
    }

    void OnClickOutGame()
    {
        // The delegate runs when the box closes, and only a true answer exits, so cancelling
        // leaves the panel open.
        MessageBox.MsgBox(L10N.Localize("是否确定退出？"),true,delegate(bool ok){
            if(ok)
            {
                PlatformManager.Current.Exit();
            }

        });
    }

    void OnClickJoinRoom()
    {
        JoinRoomUI.Show();
    }

    void OnClickNewRoom()
    {
        // Joins every category's GameList in config order and picks the first entry; for
        // categories [[a,b],[c]] the list is [a,b,c] and a is chosen; with no games configured,
        // showList[0] throws.
        List<TypeGameInfo> typelist = ConfigManager.Get<PlatformGameConfig>().TypeGameList;
        List<GameInfo> showList = new List<GameInfo>();
        foreach (var info in typelist)
        {
            showList.AddRange(info.GameList);
        }
        MJPendingCreateRoomUI.Show(showList[0]);
    }



    static internal void Show(System.Action Callback)
    {
        GUIManager.Instance.LoadUI<MainPanelUI>("MainPanelUI",
          delegate(MainPanelUI ui)
        {
            // The callback is optional and runs only after LoadUI has produced the panel.
            if (Callback != null) Callback();
        });
    }
}
