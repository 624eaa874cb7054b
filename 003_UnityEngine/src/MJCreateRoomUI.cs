/*
 * Builds a create-room panel for one game from its GameInfo settings and sends the chosen rules to
 * the server for a chat team. Show opens the panel through GUIManager, stores the game and team,
 * and calls ShowTheGameMenu, which instantiates play-type toggles into MenuToggleList. When the
 * game has several base scores, it also builds a base-score row with a custom-value input. Every
 * toggle change or custom edit recomputes a value from the checked rates and the base score and
 * writes it into MKText. The create button gathers the checked values and the hidden defaults into
 * one request. The static thisui lets Close reach the open instance.
 */
using System.Collections.Generic;
using DG.Tweening;
using NIM.Team;
using UnityEngine;
using UnityEngine.UI;

public class MJCreateRoomUI : UIBase
{
    GameInfo curInfo; //对应一个玩法的 menu

    Transform topBarUI;
    Transform TitleText; //title name

    Transform GameNameText;
    Transform GamePlayWayContent;

    Button CreateRoomButton;
    Button BackButton;

    /// <summary>
    /// Team whose id goes into the create request and whose chat the back button reopens; set in
    /// Show.
    /// </summary>
    NIMTeamInfo backGroup;

    /// <summary>
    /// First entry of setting.maxplayer, sent as the player count.
    /// </summary>
    int MaxManNum;
    /// <summary>
    /// Stays null unless the game has more than one base score; several methods treat null as "no
    /// base-score row" and use dbaseScore instead.
    /// </summary>
    List<ButtonToggle> difenToggleList;
    /// <summary>
    /// Every play-type toggle made by CreateRadioMenu, in creation order; read for the selected
    /// data values and for the rate sum.
    /// </summary>
    List<ButtonToggle> MenuToggleList;

    /// <summary>
    /// Row holding MKText; it exists only alongside the base-score row.
    /// </summary>
    GameObject GameMKView;
    /// <summary>
    /// Default base score from settings: it preselects the matching preset and is the base score
    /// whenever there is no base-score row.
    /// </summary>
    int dbaseScore;

    InputField ZDYInput;
    Toggle zdyToggle;
    /// <summary>
    /// Set in Show and cleared in ColoseUI, so Close only acts while an instance is open.
    /// </summary>
    static MJCreateRoomUI thisui;
    public override void OnAwake()
    {
        // Created here, before Show runs, so CreateRadioMenu can append to it.
        MenuToggleList = new List<ButtonToggle>();

        GameNameText = transform.Find("GameNameText");
        GamePlayWayContent = transform.Find("GamePlayWay/Viewport/Content");
        CreateRoomButton = transform.Find("CreateRoomButton").GetComponent<Button>();
        BackButton = transform.Find("TopBarUI/BackButton").GetComponent<Button>();
        TitleText = transform.Find("TopBarUI/TitleText");
    }

    protected override void OnAddListener()
    {
        BackButton.onClick.AddListener(OnClickExitButn);
        CreateRoomButton.onClick.AddListener(SendCreateRoomRequest);
    }

    protected override void OnRemoveListener()
    {
        BackButton.onClick.RemoveListener(OnClickExitButn);
        CreateRoomButton.onClick.RemoveListener(SendCreateRoomRequest);
    }

    /// <summary>
    /// Reopens the chat for backGroup and does nothing without one; this panel is not closed here.
    /// </summary>
    void OnClickExitButn()
    {
        if (backGroup != null)
        {
            GameChatUI.Show(backGroup);
        }
    }

    /// <summary>
    /// Only checked toggles with Info add their data; base-score toggles get only BaseScore, so
    /// they are skipped. The hidden play types are appended after them, so checked 101 and 203 with
    /// hidden [900] send [101, 203, 900].
    /// </summary>
    void SendCreateRoomRequest()
    {
        List<int> playtype = new List<int>();

        foreach (var to in MenuToggleList)
        {
            if (to.IsOn && to.Info != null)
            {
                playtype.Add(to.Info.data);
            }
        }
        if (curInfo.setting.dHiddenplayType != null && curInfo.setting.dHiddenplayType.Count > 0)
        {
            playtype.AddRange(curInfo.setting.dHiddenplayType);
        }
        int baseScore = GetSelectBaseNum();
        // backGroup is dereferenced here, so this panel expects Show to have been given a team.
        PlayerRequest.CreateRoomRequest(GameManager.Instance.NetworkManager, 1, curInfo.Type, playtype, baseScore, MaxManNum, backGroup.TeamId);
    }

    /// <summary>
    /// With the row present, the last checked preset in list order wins, or 0 if none is checked;
    /// without it the default applies. Presets 1, 2 and 5 with 5 checked and custom off give 5;
    /// custom on with "10" gives 10.
    /// </summary>
    int GetSelectBaseNum()
    {
        int baseScore = 0;
        if (difenToggleList != null)
        {
            foreach (var to in difenToggleList)
            {
                if (to.IsOn)
                {
                    baseScore = to.BaseScore;
                }
            }
            // A checked custom toggle overrides whichever preset toggle is on; empty text counts
            // as 0, as does text that is not a whole number or does not fit an int.
            if (zdyToggle.isOn)
            {
                if (ZDYInput.text == string.Empty)
                    baseScore = 0;
                else if (!int.TryParse(ZDYInput.text, out baseScore))
                    baseScore = 0;
            }
        } else
        {
            baseScore = dbaseScore;
        }
        return baseScore;
    }

    /// <summary>
    /// ShowChildUI hands the instance to the callback; the fields are set before ShowTheGameMenu so
    /// the request handler later has curInfo and backGroup.
    /// </summary>
    internal static void Show(GameInfo gameinfo, string title, NIMTeamInfo groupData)
    {
        GUIManager.Instance.ShowChildUI<MJCreateRoomUI>("MJCreateRoomUI", (ui) =>
        {
            thisui = ui;
            ui.backGroup = groupData;
            ui.curInfo = gameinfo;
            ui.ShowTheGameMenu(gameinfo);
            ui.TitleText.SetText(L10N.Localize(title));

        });
    }
    /// <summary>
    /// Play-type menus are added first, so the base-score row and then the MK row follow them under
    /// GamePlayWayContent. dbaseScore must be stored before ShowDplayType, which compares presets
    /// against it.
    /// </summary>
    void ShowTheGameMenu(GameInfo gameinfo)
    {
        GameNameText.SetText(gameinfo.Name);
        List<PlayType> playtypeList = gameinfo.setting.playTypeList;
        if (playtypeList != null)
        {
            for (int i = 0; i < playtypeList.Count; i++)
            {
                CreateRadioMenu(playtypeList[i]);
            }
        }
        List<int> baseScore = gameinfo.setting.baseScore;
        // Only the first maxplayer entry is used, and the list must have at least one.
        MaxManNum = gameinfo.setting.maxplayer[0];
        // A single base score gets no row, leaving difenToggleList null.
        if (baseScore != null && baseScore.Count>1 )
        {
            difenToggleList = new List<ButtonToggle>();
            GameObject GameMoreDiFenView = CreateObj("HHMJ/CreateRoom/YXMBObjC", GamePlayWayContent);
            for (int i = 0; i < baseScore.Count; i++)
            {
                // Passing true joins each preset to the YXMBObjC ToggleGroup, so the presets
                // behave as radio buttons.
                GameObject go = CreateObj("HHMJ/CreateRoom/ButtonToggle", GameMoreDiFenView.transform, true);
                var buttonToggle = go.GetOrAdd<ButtonToggle>();
                buttonToggle.BaseScore = baseScore[i];
                difenToggleList.Add(go.GetOrAdd<ButtonToggle>());
                go.GetComponent<Toggle>().onValueChanged.AddListener(isOn => OnValueChanged(isOn, go));
            }
            zdyToggle = GameMoreDiFenView.transform.Find("ZDYToggle").GetComponent<Toggle>();
            ZDYInput = GameMoreDiFenView.transform.Find("ZDYInputField").GetComponent<InputField>();
            zdyToggle.onValueChanged.AddListener(isOn => OnValueChanged(isOn, zdyToggle.gameObject));
            // Each edit of the custom field refreshes MKText through OnZDYInputChange.
            ZDYInput.onValueChanged.AddListener(OnZDYInputChange);
            GameMKView = CreateObj("HHMJ/CreateRoom/YXMBObjD", GamePlayWayContent);
        }
        dbaseScore = gameinfo.setting.dbaseScore;
        ShowDplayType(gameinfo.setting.dplayType);
    }

    /// <summary>
    /// The text argument is not needed, because GetSelectBaseNum reads ZDYInput directly.
    /// </summary>
    private void OnZDYInputChange(string arg0)
    {
        Transform mkText = GameMKView.transform.Find("MKText");
        ShowTheMK(mkText, UpdateRulePoint());
    }

    /// <summary>
    /// Turns on the first menu toggle whose data matches each default, then every preset equal to
    /// dbaseScore. Setting isOn raises onValueChanged, so OnValueChanged colors the text and
    /// refreshes MKText for each one.
    /// </summary>
    void ShowDplayType(List<DSettingpType> dplayType)
    {
        foreach (var defaultType in dplayType)
        {
            foreach (var toggle in MenuToggleList)
            {
                // Every MenuToggleList entry gets Info in CreateRadioMenu, so Info is read
                // directly here.
                if (toggle.Info.data == defaultType.data)
                {
                    toggle.gameObject.GetComponent<Toggle>().isOn = true;
                    break;
                }
            }
        }
        if (difenToggleList != null)
        {
            foreach (var toggle in difenToggleList)
            {
                if (toggle.BaseScore == dbaseScore)
                {
                    toggle.gameObject.GetComponent<Toggle>().isOn = true;
                }
            }
        }

        UpdateRulePoint();
    }

    /// <summary>
    /// Sums rate over the checked toggles that carry Info, then combines it with the current base
    /// score.
    /// </summary>
    int UpdateRulePoint()
    {
        int rateSum = 0;
        int difen = 0;

        foreach (var toggle in MenuToggleList)
        {
            if (toggle.IsOn && toggle.Info != null)
            {
                rateSum += toggle.Info.rate;
            }
        }
        difen = GetSelectBaseNum();
        return GetRulePoint(rateSum, difen);
    }

    /// <summary>
    /// Wraps the value in a rich-text color span and localizes the whole sentence before setting
    /// it.
    /// </summary>
    void ShowTheMK(Transform textTrans, int value)
    {
        string tipText = "玩家需要拥有<color=#EC5757FF>" + value + "</color>麻豆才能进入此房间！";

        textTrans.SetText(L10N.Localize(tipText));
    }

    /// <summary>
    /// Equals difen * (rateSum + 25), since 2*3*4 is 24. With difen 2 and rateSum 3 this gives 2*4
    /// + 48 = 56. A base score of 0 always gives 0.
    /// </summary>
    int GetRulePoint(int rateSum, int difen)
    {
        return difen * (rateSum + 1) +  difen * 2*3*4;
    }


    /// <summary>
    /// With prefab GroupObj, each radio group gets its own MenuGroupToggle row and ToggleGroup, so
    /// one choice is allowed per group. With other prefabs, all radio toggles go straight into
    /// playObj and share its ToggleGroup. otherPlayGroup toggles join no group and switch
    /// independently.
    /// </summary>
    void CreateRadioMenu(PlayType playType)
    {
        GameObject playObj = CreateObj("HHMJ/CreateRoom/" + playType.prefabName, GamePlayWayContent);
        playObj.transform.Find("YZText").SetText(playType.name);
        if (playType.radioPlayGroup != null)
        {
            for (int i = 0; i < playType.radioPlayGroup.Count; i++)
            {
                if (playType.prefabName == "GroupObj")
                {
                    GameObject groupRow = CreateObj("HHMJ/CreateRoom/MenuGroupToggle", playObj.transform, false);
                    List<SettingTypeInfo> mixTypelist = playType.radioPlayGroup[i].typeList;
                    // Up to four columns split 580 units: 3 items give 193 (integer division); 6
                    // items give 145 and the grid wraps to a second row.
                    int count = mixTypelist.Count > 4 ? 4 : mixTypelist.Count;
                    int cellWidth = 580 / count;
                    groupRow.transform.GetOrAdd<GridLayoutGroup>().cellSize = new Vector2(cellWidth, 60);
                    for (int s = 0; s < mixTypelist.Count; s++)
                    {

                        GameObject toggleObj = CreateObj("HHMJ/CreateRoom/ButtonToggle", groupRow.transform, true);
                        var buttonToggle = toggleObj.GetOrAdd<ButtonToggle>();
                        buttonToggle.Info = mixTypelist[s];
                        MenuToggleList.Add(toggleObj.GetOrAdd<ButtonToggle>());
                        toggleObj.GetComponent<Toggle>().onValueChanged.AddListener((isOn) => OnValueChanged(isOn, toggleObj));
                    }
                }
                else
                {
                    List<SettingTypeInfo> typeList = playType.radioPlayGroup[i].typeList;

                    if (typeList != null)
                    {
                        for (int k = 0; k < typeList.Count; k++)
                        {
                            GameObject toggleObj = CreateObj("HHMJ/CreateRoom/ButtonToggle", playObj.transform, true);
                            var buttonToggle = toggleObj.GetOrAdd<ButtonToggle>();
                            buttonToggle.Info = typeList[k];
                            MenuToggleList.Add(toggleObj.GetOrAdd<ButtonToggle>());
                            toggleObj.GetComponent<Toggle>().onValueChanged.AddListener((isOn) => OnValueChanged(isOn, toggleObj));
                        }
                    }
                }
            }
        }

        if (playType.prefabName == "GroupObj")
        {
            if (playType.otherPlayGroup != null)
            {
                GameObject otherGroupRow = CreateObj("HHMJ/CreateRoom/MenuGroupToggle", playObj.transform, false);
                int count = playType.otherPlayGroup.Count > 4 ? 4 : playType.otherPlayGroup.Count;
                int cellWidth = 580 / count;
                otherGroupRow.transform.GetOrAdd<GridLayoutGroup>().cellSize = new Vector2(cellWidth, 60);
                for (int s = 0; s < playType.otherPlayGroup.Count; s++)
                {

                    // False keeps these toggles out of any ToggleGroup, so each can be switched on
                    // or off on its own.
                    GameObject toggleObj = CreateObj("HHMJ/CreateRoom/ButtonToggle", otherGroupRow.transform, false);
                    var buttonToggle = toggleObj.GetOrAdd<ButtonToggle>();
                    buttonToggle.Info = playType.otherPlayGroup[s];
                    MenuToggleList.Add(toggleObj.GetOrAdd<ButtonToggle>());
                    toggleObj.GetComponent<Toggle>().onValueChanged.AddListener((isOn) => OnValueChanged(isOn, toggleObj));
                }
            }
        }
        else
        {
            if (playType.otherPlayGroup != null)
            {
                for (int i = 0; i < playType.otherPlayGroup.Count; i++)
                {
                    GameObject toggleObj = CreateObj("HHMJ/CreateRoom/ButtonToggle", playObj.transform, false);

                    var buttonToggle = toggleObj.GetOrAdd<ButtonToggle>();
                    buttonToggle.Info = playType.otherPlayGroup[i];
                    MenuToggleList.Add(toggleObj.GetOrAdd<ButtonToggle>());
                    toggleObj.GetComponent<Toggle>().onValueChanged.AddListener((isOn) => OnValueChanged(isOn, toggleObj));
                }
            }
        }
    }

    internal static void Close()
    {
        if (thisui != null)
        {
            thisui.ColoseUI();
        }
    }

    /// <summary>
    /// The static is cleared before Destroy so a later Close does not reach the destroyed panel.
    /// </summary>
    void ColoseUI()
    {
        thisui = null;
        Destroy(gameObject);
    }

    /// <summary>
    /// The label color follows the state. If the custom toggle is on with an empty field, it is
    /// filled with "1". That edit raises ZDYInput.onValueChanged, which also refreshes MKText
    /// before the refresh below.
    /// </summary>
    void OnValueChanged(bool isOn, GameObject btnObj)
    {
        btnObj.GetOrAdd<ButtonToggle>().SetTextColor(isOn);
        if (difenToggleList != null)
        {
            if (zdyToggle.isOn && ZDYInput.text == string.Empty)
            {
                ZDYInput.text = "1";
            }
            Transform mkText = GameMKView.transform.Find("MKText");
            ShowTheMK(mkText, UpdateRulePoint());
        }
    }

    /// <summary>
    /// SetParent keeps the world position, scale is reset to one, and z of the anchored position is
    /// zeroed while x and y come from localPosition. With SetGroupParent, a parent lacking a
    /// ToggleGroup leaves the toggle ungrouped.
    /// </summary>
    GameObject CreateObj(string path, Transform parent, bool SetGroupParent = false)
    {
        GameObject go = Instantiate(ResourceMgr.Load<GameObject>(path));
        go.transform.SetParent(parent);
        go.transform.localScale = Vector3.one;
        RectTransform rect = go.transform.GetComponent<RectTransform>();
        rect.anchoredPosition3D = new Vector3(rect.localPosition.x, rect.localPosition.y, 0);
        if (SetGroupParent)
        {
            go.GetComponent<Toggle>().group = parent.GetComponent<ToggleGroup>();
        }
        return go;
    }

}
