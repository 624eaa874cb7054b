/*
 * List item for a room shared as a JSON message. CreateRoomObj parses the room id, game type and
 * subtype, and looks the game up in PlatformGameConfig. It then writes the game name to one child
 * text field and, to another, a description built from the play types, player count, base score
 * and room id. Clicking the item sends an enter-room request for the parsed room id.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using SimpleJSON;
using UnityEngine.EventSystems;


public class RoomInfoItemUI : MonoBehaviour, IPointerClickHandler
{
    Transform IconRawImage;
    Transform GameName;
    Transform MiaoshuText;

    private RoomInfo info;

    void Awake()
    {
        IconRawImage = transform.Find("RoomInfoObj/IconRawImage");
        GameName = transform.Find("RoomInfoObj/GameName");
        MiaoshuText = transform.Find("RoomInfoObj/MiaoshuText");
    }

    void Start()
    {
        
    }

    #region 创建一个房间
    public void CreateRoomObj(string messageBody)
    {
        var rootNode = JSON.Parse(messageBody);
        info = new RoomInfo();

        info.roomId = rootNode["roomId"].AsInt;
        info.gameType = rootNode["gameType"].AsInt;
        info.gameSubType = rootNode["gameSubType"].AsInt;

        GameInfo gameInfo = PlatformGameConfig.GetGameInfo(info.gameType, info.gameSubType);
        // When no game matches, the method stops here. roomId is already set, so a click still
        // requests entry, but the texts are left as they were.
        if (gameInfo == null)
        {
            return;
        }
        JSONArray array = rootNode["playType"].AsArray;
        info.playType = new List<int>(array.Count);
        for (int i = 0; i < array.Count; i++)
        {
            info.playType.Add(array[i].AsInt);
        }
        info.basescore = rootNode["basescore"].AsInt;
        info.maxplayer = rootNode["maxplayer"].AsInt;
      Debug.Log("info.gameSubType::::::::" +info.gameSubType);
        string gameName = string.Empty;
        if (PlatformGameConfig.subTypeDic.ContainsKey(info.gameSubType))
        {
            gameName = PlatformGameConfig.subTypeDic[info.gameSubType];
        }
        string gameplayWay = string.Empty;    
        // Play types listed in dHiddenplayType, or missing from typeEnumDic, are skipped. Example:
        // playType [1,2] with 2 hidden, maxplayer 4, basescore 10 and roomId 123456 gives the name
        // for type 1 and a full-width comma, then the localized maxplayer 4, basescore 10 and
        // roomId 123456 segments joined by ASCII commas.
        for (int i = 0; i < info.playType.Count; i++)
        {
            int type = info.playType[i];
            if (gameInfo.setting.dHiddenplayType != null && gameInfo.setting.dHiddenplayType.IndexOf(type) != -1)
            {
                continue;
            }
            if (gameInfo.typeEnumDic.ContainsKey(type))
            {
                gameplayWay = gameplayWay + gameInfo.typeEnumDic[type] +"，";
            }
        }
        gameplayWay = gameplayWay + L10N.Localize(string.Format("{0}人房", info.maxplayer))+',';
        gameplayWay = gameplayWay + L10N.Localize(string.Format("底分：{0}", info.basescore)) + ',';
        gameplayWay += L10N.Localize(string.Format("房间ID:{0}",info.roomId));
        Debug.Log("gameplayWay:::::::::::::::::::::" + gameplayWay);
        GameName.SetText(gameName);
        MiaoshuText.SetText(gameplayWay);

    }
    #endregion



    // Update is called once per frame
    void Update()
    {

    }
    void OnDestroy()
    {
        Destroy(gameObject);
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        // Uses the roomId parsed in CreateRoomObj.
        PlayerRequest.EnterRoomRequest(GameManager.Instance.NetworkManager, info.roomId);
    }
}
