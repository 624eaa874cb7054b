/*
 * Login screen for choosing a game server. InitUI picks the server saved in PlayerPrefs for the
 * current platform user, falling back first to GameConfig.recommendServer and then to the first
 * entry of GameConfig.loginServerList. It stores that choice as GameConfig.loginServerInfo, shows
 * it in the previous-server row and builds one row per listed server. A row click, a click on the
 * previous-server row and the enter button all end in LoginState.TryLoginRegionServer; row clicks
 * first set loginServerInfo. Clicking the selection area only opens the full list.
 */
using UnityEngine;
using UnityEngine.UI;

class ServerListUI : UIBase
{
    private Transform _Panel_ServerList;
    private Transform Panel_ServerList
    {
        get
        {
            // Unity's overloaded bool test on the cached Transform makes this find the panel again
            // on first use, or after the panel object has been destroyed.
            if (!_Panel_ServerList)
            {
                _Panel_ServerList = LayerFront.Find("Panel_ServerList");
            }
            return _Panel_ServerList;
        }
    }

    private LoginServerInfo prevLoginServerInfo;
    private Button Btn_EnterGame;
    private int index;

    private GameObject Cmp_SubSelectServer;

    public override void OnAwake()
    {
        // Forces landscape orientation when the screen wakes and passes false to
        // GUIManager.orientationScreen.
        Screen.orientation = ScreenOrientation.LandscapeLeft;
        GUIManager.Instance.orientationScreen(false);
        Btn_EnterGame = LayerFront.Find("Cmp_SelectServer/Btn_EnterGame").GetComponent<Button>();
        Cmp_SubSelectServer = LayerFront.Find("Cmp_SelectServer/Cmp_SubSelectServer").gameObject;
    }

    protected override void InitUI()
    {
        LayerFront.Find("Panel_ServerList/Comp_Title/Lbl_Text").GetComponent<Text>().text = L10N.Localize("选择服务器");
        IPlatform platform = PlatformManager.Current;
        var userId = platform.UserID;
        // A null or empty user id gives the key ".selectedSever" with no prefix, so all such users
        // share one saved choice; user id "u1" gives "u1.selectedSever".
        var key = (string.IsNullOrEmpty(userId) ? string.Empty : userId) + ".selectedSever";
        var savedServerId = PlayerPrefs.GetString(key);
        if (string.IsNullOrEmpty(savedServerId))
        {
            prevLoginServerInfo = GameConfig.getServerInfoById(GameConfig.recommendServer);
        }
        else
        {
            prevLoginServerInfo = GameConfig.getServerInfoById(savedServerId);
        }

        // If neither lookup found a server, the first entry of loginServerList is used.
        if (prevLoginServerInfo == null)
        {
            prevLoginServerInfo = GameConfig.loginServerList[0];
        }

        if (prevLoginServerInfo != null)
        {
            GameConfig.loginServerInfo = prevLoginServerInfo;
        }

        var id = Panel_ServerList.Find("Cmp_PrevServerItem/Lbl_ServerId");
        var server = Panel_ServerList.Find("Cmp_PrevServerItem/Lbl_ServerName");
        var status = Panel_ServerList.Find("Cmp_PrevServerItem/Lbl_ServerStatus");
        if (prevLoginServerInfo != null)
        {
            id.SetText(prevLoginServerInfo.Line);
            server.SetText(prevLoginServerInfo.Name);
            status.SetText(getServerSatusName(prevLoginServerInfo.Status));
            // index is the chosen server's position in loginServerList; the previous-server row's
            // click handler uses it.
            index = GameConfig.loginServerList.IndexOf(prevLoginServerInfo);
        }
        Cmp_SubSelectServer.transform.Find("Lbl_ServerName").SetText(prevLoginServerInfo.Name);

        BuildServerList();
        
    }

    protected override void OnAddListener()
    {
        // The lambda reads the index field when clicked, not when it is added.
        Panel_ServerList.Find("Cmp_PrevServerItem").gameObject.GetOrAdd<uEventListener>().PointerClicked += data => { OnSelectServer(index); };
        Cmp_SubSelectServer.GetOrAdd<uEventListener>().PointerClicked += OnSelectedAreaClick;
        Btn_EnterGame.onClick.AddListener(OnEnterGameButtonClicked);
    }

    #region button callback

    void OnSelectedAreaClick(UnityEngine.EventSystems.PointerEventData data)
    {
        Debug.Log("OnSelectedAreaClick");
        if(Panel_ServerList)
        {
            Panel_ServerList.gameObject.SetActive(true);
            // Turns on raycast blocking for both the list panel and the selection area, so both
            // can receive pointer events.
            CanvasGroup serverListCanvasGroup = Panel_ServerList.gameObject.GetOrAdd<CanvasGroup>();
            serverListCanvasGroup.blocksRaycasts = true;
            CanvasGroup subSelectCanvasGroup = Cmp_SubSelectServer.gameObject.GetOrAdd<CanvasGroup>();
            subSelectCanvasGroup.blocksRaycasts = true;
        }
    }

    void OnSelectedAccountClick(UnityEngine.EventSystems.PointerEventData data)
    {
        Debug.Log("OnSelectedAccountClick");
        // Re-authentication runs only when the current state is a LoginState.
        LoginState state = GameManager.Instance.currentState as LoginState;
        if (state != null)
        {
            state.ReAuthenticate();
        }
    }

    #endregion

    private void BuildServerList()
    {
        Transform prefabItem = LayerFront.Find("Panel_ServerList/Scroll_ServerList/Scroll_Container/Cmp_ServerItem");
        Transform container = LayerFront.Find("Panel_ServerList/Scroll_ServerList/Scroll_Container");

        // Creates loginServerList.Count rows from the prefab item. Each click handler captures its
        // own idx, so the row for index 2 selects loginServerList[2].
        ListUIHelper.CreateListView(container, prefabItem, GameConfig.loginServerList.Count, (trans, idx) =>
        {
            trans.Find("Lbl_ServerId").SetText(GameConfig.loginServerList[idx].Line);
            trans.Find("Lbl_ServerName").SetText(GameConfig.loginServerList[idx].Name);
            trans.Find("Lbl_ServerStatus").SetText(getServerSatusName(GameConfig.loginServerList[idx].Status));
            trans.gameObject.GetOrAdd<uEventListener>().PointerClicked += data => { OnSelectServer(idx); };
        });

    }

    private string getServerSatusName(int status)
    {
        var statusName = string.Empty;
        // Statuses 0 to 3 map to coloured rich-text labels; any other value returns an empty
        // string, and the status label shows nothing.
        switch (status)
        {
            //新服
            case 0:
                statusName = "<color='#42ba52'>"+L10N.Localize("新服") + "</color>";
                break;
            //推荐
            case 1:
                statusName = "<color='#42ba52'>" + L10N.Localize("推荐") + "</color>";
                break;
            //拥挤
            case 2:
                statusName = "<color='#db1c41'>" + L10N.Localize("爆满") + "</color>";
                break;
            //流畅
            case 3:
                statusName = "<color='#6cf3ef'>" + L10N.Localize("流畅") + "</color>";
                break;
        }
        return statusName;
    }

    void OnSelectServer(int idx)
    {
        // Picking a row also starts the login at once; rows have no separate confirm step.
        GameConfig.loginServerInfo = GameConfig.loginServerList[idx];
        OnEnterGameButtonClicked();
    }

    void OnEnterGameButtonClicked()
    {
        // Does nothing when the current state is not a LoginState.
        LoginState state = GameManager.Instance.currentState as LoginState;
        if (state != null)
        {
            state.TryLoginRegionServer();
        }
    }
    public static void ShowUI()
    {
        GUIManager.Instance.LoadUI<ServerListUI>("ServerListUI");
    }
}
