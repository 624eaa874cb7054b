/********************************************************************
	created:	2017/3/28
	file base:	PlatformGameConfig.cs
	
	purpose:	平台游戏配置
*********************************************************************/

using System.Collections.Generic;
using SimpleJSON;

[Config(FileName = "platformGameSetting")]
public class PlatformGameConfig
{
    /// <summary>
    /// Shared maps from type code to display name. Constructing TypeGameInfo and GameInfo fills
    /// them as a side effect. A repeated code overwrites the earlier name, and nothing here ever
    /// clears them.
    /// </summary>
    public static Dictionary<int, string> typeDic = new Dictionary<int, string>();
    public static Dictionary<int, string> subTypeDic = new Dictionary<int, string>();

    /// <summary>
    /// Parses the file text and builds the type list through Init.
    /// </summary>
    public PlatformGameConfig(string configStr)
    {
        JSONNode config = JSON.Parse(configStr);
        Init(config);
    }
    /// <summary>
    /// Expects the root to be a JSON array of game-type groups and reads it by index. A null node
    /// returns early and leaves TypeGameList null.
    /// </summary>
    public void Init(JSONNode config)
    {
        if (config == null) return;

        TypeGameList = new List<TypeGameInfo>(config.Count);
        for (int i = 0; i < config.Count; ++i)
        {
            TypeGameList.Add(new TypeGameInfo(config[i]));
        }
    }

    public List<TypeGameInfo> TypeGameList { get; private set; }

    /// <summary>
    /// 获取子游戏数据信息
    /// </summary>
    /// <param name="gameType"></param>
    /// <param name="gameSubType"></param>
    /// <returns></returns>
    public static GameInfo GetGameInfo(int gameType, int gameSubType)
    {
        // Gets the loaded instance through ConfigManager. It scans every type entry whose Type
        // equals gameType, not only the first one. Within those entries it returns the first game
        // whose Type equals gameSubType, and it returns null when nothing matches.
        List<TypeGameInfo> typeList = ConfigManager.Get<PlatformGameConfig>().TypeGameList;
        foreach (var typeInfo in typeList)
        {
            if (typeInfo.Type == gameType)
            {
                List<GameInfo> gameList = typeInfo.GameList;
                foreach (var game in gameList)
                {
                    if (game.Type == gameSubType)
                        return game;
                }
            }
        }
        return null;
    }

}

public class TypeGameInfo
{
    private List<GameInfo> gameList;

    /// <summary>
    /// Records this type's name in the shared typeDic before its "games" array is read. Each
    /// element of that array becomes a GameInfo.
    /// </summary>
    public TypeGameInfo(JSONNode node)
    {
        Type = node["type"].AsInt;
        Name = node["name"].Value;
        PlatformGameConfig.typeDic[Type] = Name;
        JSONArray array = node["games"].AsArray;
        gameList = new List<GameInfo>(array.Count);
        for (int i = 0; i < array.Count; ++i)
        {
            gameList.Add(new GameInfo(array[i]));
        }
    }

    public int Type
    {
        get;
        private set;
    }
    public string Name
    {
        get;
        private set;
    }
    public List<GameInfo> GameList
    {
        get
        {
            return gameList;
        }
        set
        {
            gameList = value;
        }
    }
}
public class GameInfo
{
    public PlaySetting setting;
    public Dictionary<int, string> typeEnumDic;

    /// <summary>
    /// Each game gets its own typeEnumDic. The same dictionary is passed down through PlaySetting,
    /// PlayType, SettingTypeGroup and SettingTypeInfo, and each of these writes option code → label
    /// into it.
    /// </summary>
    public GameInfo(JSONNode node)
    {
        typeEnumDic = new Dictionary<int, string>();
        Type = node["type"].AsInt;
        Name = node["name"].Value;
        PlatformGameConfig.subTypeDic[Type] = Name;
        // IsOpen is read from the "ip" key of the game node.
        IsOpen = node["ip"].AsBool;
        // PlaySetting returns at once when "playSetting" is absent, leaving its optional lists
        // null.
        setting = new PlaySetting(node["playSetting"], typeEnumDic);
    }
    public int Type
    {
        get;
        private set;
    }
    public string Name
    {
        get;
        private set;
    }
    public bool IsOpen
    {
        get;
        private set;
    }
}
/// <summary>
/// playTypeList, dplayType, baseScore and maxplayer stay null when their keys are missing.
/// hiddenTypeList and dHiddenplayType are always non-null because they are initialised at
/// declaration.
/// </summary>
public class PlaySetting
{
    public List<PlayType> playTypeList;
    public List<DSettingpType> dplayType;
    public int moneyType;
    public List<int> baseScore;
    public int dbaseScore;
    public List<int> maxplayer;
    public List<PlayType> hiddenTypeList = new List<PlayType>();
    public List<int> dHiddenplayType = new List<int>();

    public PlaySetting(JSONNode node, Dictionary<int, string> typeEnumDic)
    {
        if (node == null) return;
        if (node["playType"] != null)
        {
            JSONArray playTypeJA = node["playType"].AsArray;
            playTypeList = new List<PlayType>(playTypeJA.Count);
            for (int i = 0; i < playTypeJA.Count; ++i)
            {
                // dHiddenplayType and typeEnumDic are shared by reference, so each child option
                // writes into this PlaySetting's list and the game's dictionary.
                PlayType info = new PlayType(playTypeJA[i], dHiddenplayType, typeEnumDic);
                // Hidden play types are routed to hiddenTypeList, and only visible ones reach
                // playTypeList. Their option codes are still collected in dHiddenplayType.
                if (!info.hidden)
                {
                    playTypeList.Add(info);
                }
                else
                {
                    hiddenTypeList.Add(info);
                }
            }
        }

        if (node["dplayType"] != null)
        {
            JSONArray dplayTypeJA = node["dplayType"].AsArray;
            dplayType = new List<DSettingpType>(dplayTypeJA.Count);
            for (int i = 0; i < dplayTypeJA.Count; ++i)
            {
                dplayType.Add(new DSettingpType(dplayTypeJA[i]));
            }
        }

        // The money type is read from the "type" key of playSetting.
        moneyType = node["type"].AsInt;
        if (node["baseScore"] != null)
        {
            JSONArray baseScoreJA = node["baseScore"].AsArray;
            baseScore = new List<int>(baseScoreJA.Count);
            for (int i = 0; i < baseScoreJA.Count; ++i)
            {
                // Each element is cast to a string and then parsed, so the array holds numeric
                // values; for example "2" becomes 2. A non-numeric entry makes int.Parse throw
                // FormatException.
                baseScore.Add(int.Parse((string)baseScoreJA[i]));
            }
        }
        dbaseScore = node["dbaseScore"].AsInt;

        if (node["maxplayer"] != null)
        {
            JSONArray maxplayerJA = node["maxplayer"].AsArray;
            maxplayer = new List<int>(maxplayerJA.Count);
            for (int i = 0; i < maxplayerJA.Count; ++i)
            {
                maxplayer.Add(int.Parse((string)maxplayerJA[i]));
            }
        }
    }
}
public class DSettingpType
{
    public int data;//对应的服务器游戏玩法的type
    public string label;//菜单的字段
    public DSettingpType(JSONNode jSONNode)
    {
        data = jSONNode["data"].AsInt;
        label = (string)jSONNode["label"];
    }
}
public class PlayType
{
    public int type;//对玩法的解析
    public string name;//名称
    public string prefabName;
    public bool hidden;
    public List<SettingTypeGroup> radioPlayGroup;
    public List<SettingTypeInfo> otherPlayGroup;

    /// <summary>
    /// The hidden flag read here is passed to every child option, so a hidden play type registers
    /// all its option codes in dHiddenplayType.
    /// </summary>
    public PlayType(JSONNode jSONNode, List<int> dHiddenplayType, Dictionary<int, string> typeEnumDic)
    {
        type = jSONNode["type"].AsInt;
        name = (string)jSONNode["name"];
        hidden = jSONNode["hidden"].AsBool;
        prefabName = (string)jSONNode["prefabName"];

        if (jSONNode["radioPlayGroup"] != null)
        {
            JSONArray radioGroupJA = jSONNode["radioPlayGroup"].AsArray;
            radioPlayGroup = new List<SettingTypeGroup>(radioGroupJA.Count);
            for (int i = 0; i < radioGroupJA.Count; ++i)
            {
                radioPlayGroup.Add(new SettingTypeGroup(radioGroupJA[i], hidden, dHiddenplayType, typeEnumDic));
            }
        }
        if (jSONNode["otherPlayGroup"] != null)
        {
            JSONArray otherPlayGroupJA = jSONNode["otherPlayGroup"].AsArray;
            otherPlayGroup = new List<SettingTypeInfo>(otherPlayGroupJA.Count);
            for (int i = 0; i < otherPlayGroupJA.Count; ++i)
            {
                otherPlayGroup.Add(new SettingTypeInfo(otherPlayGroupJA[i], hidden, dHiddenplayType, typeEnumDic));
            }
        }
    }
}
public class SettingTypeGroup
{
    public string name;
    public List<SettingTypeInfo> typeList;
    /// <summary>
    /// Inherits hidden from its PlayType. Each element of the "type" array becomes a
    /// SettingTypeInfo, which registers itself in the shared collections.
    /// </summary>
    public SettingTypeGroup(JSONNode jSONNode, bool hidden, List<int> dHiddenplayType, Dictionary<int, string> typeEnumDic)
    {
        name = (string)jSONNode["name"];

        if (jSONNode["type"] != null)
        {
            JSONArray typeArray = jSONNode["type"].AsArray;
            typeList = new List<SettingTypeInfo>(typeArray.Count);
            for (int i = 0; i < typeArray.Count; ++i)
            {
                typeList.Add(new SettingTypeInfo(typeArray[i], hidden, dHiddenplayType, typeEnumDic));
            }
        }
    }
}
public class SettingTypeInfo
{
    public int data;//对应的服务器游戏玩法的type
    public string label;//菜单的字段
    public int rate;//一仙翻几仙
    public SettingTypeInfo(JSONNode jSONNode, bool hidden, List<int> dHiddenplayType, Dictionary<int, string> typeEnumDic)
    {
        data = jSONNode["data"].AsInt;
        label = (string)jSONNode["label"];
        rate = jSONNode["rate"].AsInt;
        // When two options share the same data code, the one parsed last sets the label.
        typeEnumDic[data] = label;
        // The IndexOf check keeps the list free of duplicates; two hidden options with data 5 add
        // 5 only once.
        if (hidden && dHiddenplayType.IndexOf(data) == -1) dHiddenplayType.Add(data);

    }
}
