/*
 * Builds a create-room panel for one game from its GameInfo settings and sends the chosen rules
 * with an empty team id. Show stores the game and calls ShowTheGameMenu, which instantiates
 * play-type toggles into MenuToggleList and, when several base scores exist, a preset row plus a
 * custom-value toggle and input. Default play types and the default base score are switched on
 * after the toggles exist. The create button collects the checked data values, hidden defaults and
 * base score into one request. The static thisui lets Close and the back button remove the open
 * instance.
 */
using System.Collections.Generic;
using DG.Tweening;
using NIM.Team;
using UnityEngine;
using UnityEngine.UI;

public class MJPendingCreateRoomUI : UIBase
{
    GameInfo curInfo; //对应一个玩法的 menu

    Transform topBarUI;
    Transform TitleText; //title name

    Transform GameNameText;
    Transform GamePlayWayContent;

    Button CreateRoomButton;
    Button BackButton;

    /// <summary>
    /// First entry of setting.maxplayer, sent as the player count.
    /// </summary>
    int MaxManNum;
    /// <summary>
    /// Null unless the game has more than one base score; GetSelectBaseNum and OnValueChanged use
    /// null to mean no base-score row.
    /// </summary>
    List<ButtonToggle> difenToggleList;
    /// <summary>
    /// Every play-type toggle made by CreateRadioMenu, in creation order.
    /// </summary>
    List<ButtonToggle> MenuToggleList;

    /// <summary>
    /// Default base score: it preselects the matching preset and is used directly when there is no
    /// base-score row.
    /// </summary>
    int dbaseScore;

    InputField ZDYInput;
    Toggle zdyToggle;
    /// <summary>
    /// Set in Show and cleared in ColoseUI, so Close acts only while an instance is open.
    /// </summary>
    static MJPendingCreateRoomUI thisui;
    public override void OnAwake()
    {
        // Created before Show so CreateRadioMenu can append to it; all lookups are under BG and
        // must match the prefab.
        MenuToggleList = new List<ButtonToggle>();

        GameNameText = transform.Find("BG/GameInfoBG/GameNameText");
        GamePlayWayContent = transform.Find("BG/GamePlayWay/Viewport/Content");
        CreateRoomButton = transform.Find("BG/CreateRoomButton").GetComponent<Button>();
        BackButton = transform.Find("BG/BackButton").GetComponent<Button>();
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
    /// Back closes this panel through the static Close, which uses thisui.
    /// </summary>
    void OnClickExitButn()
    {
        Close();
    }

    /// <summary>
    /// Checked toggles with Info add their data; base-score toggles lack Info and are skipped. The
    /// hidden play types follow, so checked 7 with hidden [30, 31] sends [7, 30, 31].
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
        // string.Empty is passed where a team id would go, so the room is not tied to a chat team.
        PlayerRequest.CreateRoomRequest(GameManager.Instance.NetworkManager, 1, curInfo.Type, playtype, baseScore, MaxManNum,string.Empty);
    }

    /// <summary>
    /// The last checked preset in list order wins, or 0 if none is checked. A checked custom toggle
    /// overrides it, and without the row dbaseScore is returned. Presets 2 and 4 with 4 checked
    /// give 4; custom on with "x" gives 0.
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
            // The custom toggle overrides the preset toggles; empty text gives 0, as does text that
            // is not a valid int.
            if (zdyToggle.isOn)
            {
                if (ZDYInput.text == string.Empty)
                    baseScore = 0;
                else if (!int.TryParse(ZDYInput.text, out baseScore))
                    baseScore = 0;
            }
        }
        else
        {
            baseScore = dbaseScore;
        }
        return baseScore;
    }

    /// <summary>
    /// The callback receives the instance; curInfo is set before the menu is built so the request
    /// handler can read it later.
    /// </summary>
    internal static void Show(GameInfo gameinfo)
    {
        GUIManager.Instance.ShowChildUI<MJPendingCreateRoomUI>("MJPendingCreateRoomUI", (ui) =>
        {
            thisui = ui;
            ui.curInfo = gameinfo;
            ui.ShowTheGameMenu(gameinfo);

        });
    }

    /// <summary>
    /// Play-type menus come first, then the base-score row below them. dbaseScore is stored before
    /// ShowDplayType, which compares presets against it.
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
        // Only the first maxplayer entry is used; the list needs at least one.
        MaxManNum = gameinfo.setting.maxplayer[0];
        // A single base score gets no row, so GetSelectBaseNum falls back to dbaseScore.
        if (baseScore != null && baseScore.Count > 1)
        {
            difenToggleList = new List<ButtonToggle>();
            GameObject GameMoreDiFenView = CreateObj("HHMJ/CreateRoom/YXMBObjC", GamePlayWayContent);
            for (int i = 0; i < baseScore.Count; i++)
            {
                // True joins each preset to the YXMBObjC ToggleGroup, making the presets radio
                // buttons.
                GameObject go = CreateObj("HHMJ/CreateRoom/ButtonToggle", GameMoreDiFenView.transform, true);
                var buttonToggle = go.GetOrAdd<ButtonToggle>();
                buttonToggle.BaseScore = baseScore[i];
                difenToggleList.Add(go.GetOrAdd<ButtonToggle>());
                go.GetComponent<Toggle>().onValueChanged.AddListener(isOn => OnValueChanged(isOn, go));
            }
            zdyToggle = GameMoreDiFenView.transform.Find("ZDYToggle").GetComponent<Toggle>();
            ZDYInput = GameMoreDiFenView.transform.Find("ZDYInputField").GetComponent<InputField>();
            zdyToggle.onValueChanged.AddListener(isOn => OnValueChanged(isOn, zdyToggle.gameObject));
            ZDYInput.onValueChanged.AddListener(OnZDYInputChange);
        }
        dbaseScore = gameinfo.setting.dbaseScore;
        ShowDplayType(gameinfo.setting.dplayType);
    }

    /// <summary>
    /// Edits to the custom field need no reaction, since GetSelectBaseNum reads ZDYInput when the
    /// request is built.
    /// </summary>
    private void OnZDYInputChange(string arg0)
    {
    }

    /// <summary>
    /// Turns on the first menu toggle matching each default's data, then every preset equal to
    /// dbaseScore. Each isOn change raises onValueChanged, which updates label colors through
    /// OnValueChanged.
    /// </summary>
    void ShowDplayType(List<DSettingpType> dplayType)
    {
        foreach (var defaultType in dplayType)
        {
            foreach (var toggle in MenuToggleList)
            {
                // Every MenuToggleList entry receives Info in CreateRadioMenu, so Info is read
                // without a check.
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
    /// Sums rate over checked toggles with Info and combines it with the selected base score
    /// through GetRulePoint.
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
    /// Puts the value inside a rich-text color span and localizes the sentence before writing it.
    /// </summary>
    void ShowTheMK(Transform textTrans, int value)
    {
        string tipText = "玩家需要拥有<color=#EC5757FF>" + value + "</color>麻豆才能进入此房间！";

        textTrans.SetText(L10N.Localize(tipText));
    }

    /// <summary>
    /// Equals difen * (rateSum + 25), since 2*3*4 is 24. With difen 3 and rateSum 1 this gives 3*2
    /// + 72 = 78.
    /// </summary>
    int GetRulePoint(int rateSum, int difen)
    {
        return difen * (rateSum + 1) + difen * 2 * 3 * 4;
    }


    /// <summary>
    /// GroupObj gives each radio group its own MenuGroupToggle row and ToggleGroup. Other prefabs
    /// put every radio toggle directly into playObj, where they share one group. otherPlayGroup
    /// toggles are created ungrouped and act as independent switches.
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
                    // At most four columns across 580 units: 2 items give 290 each, and 5 items
                    // give 145 each with the fifth wrapping to a new row.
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

                    // False leaves these toggles out of any ToggleGroup.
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
    /// The static is cleared before Destroy so later Close calls find nothing to close.
    /// </summary>
    void ColoseUI()
    {
        thisui = null;
        Destroy(gameObject);
    }

    /// <summary>
    /// The label color tracks the state. Turning the custom toggle on with an empty field fills it
    /// with "1", so the request never reads an empty custom value in that case.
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
        }
    }

    /// <summary>
    /// SetParent keeps the world position, scale is reset to one, and the anchored z is zeroed
    /// while x and y come from localPosition. With SetGroupParent, the toggle takes the parent's
    /// ToggleGroup, or none if the parent lacks one.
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
