/********************************************************************
	created:	2016/9/1
	file base:	GameConfig.cs
	
	purpose:	游戏静态数据
*********************************************************************/
using System;
using System.Collections.Generic;
using SimpleJSON;

/// <summary>
/// Static game settings that stay at their defaults until Init runs. Each Init call overwrites only
/// the fields whose keys are present in the given config.
/// </summary>
public class GameConfig
{
    public static string GameCheckVersionUrl = string.Empty;

    private static bool _isPending = false;

    private static string _resourceUrl = string.Empty;
    /// <summary>
    /// 当前游戏版本
    /// </summary>
    private static string _version = string.Empty;
    private static string _versionCheckUrl;
    /// <summary>
    /// 游戏强制更新版本接口
    /// </summary>
    public static string versionCheckUrl { get { return _versionCheckUrl; } }
    public static bool IsPending { get { return _isPending; } }

    private static string _releaseNotesUrl;
    /// <value>The release notes URL.</value>
    public static string releaseNotesUrl { get { return _releaseNotesUrl; } }


    /// <summary>
    /// 当前游戏版本
    /// </summary>
    public static string version { get { return _version; } }
    /// <summary>
    /// 游戏资源路径
    /// </summary>
    public static string resourceUrl { get { return _resourceUrl; } }
    /// <summary>
    /// 资源清单文件名
    /// </summary>
    private static string ResListFile = "resourcelist.txt";
    /// <summary>
    /// 游戏资源路径PlatformResURL为各资源文件夹的共同父路径 指向Android
    /// </summary>
    /// <value>The platform RES route.</value>
    public static string PlatformResURL { get { return resourceUrl + "Android/"; } }
    /// <summary>
    /// 资源清单文件路径
    /// </summary>
    public static string ResourceListURL { get { return PlatformResURL + ResListFile; } }

    /// <summary>
    /// 默认推荐服务器
    /// </summary>
    public static string recommendServer = "s1";
    /// <summary>
    /// Parses the text with SimpleJSON, then applies the resulting node through the JSONNode
    /// overload.
    /// </summary>
    public static void Init(string configStr)
    {
        Init(JSON.Parse(configStr));
    }

    /// <summary>
    /// A null node returns with nothing changed. Each key is checked separately, so a partial
    /// config such as {"version":"1.2"} replaces _version and leaves the resource URL, server list
    /// and other values as they were.
    /// </summary>
    public static void Init(JSONNode config)
    {
        if (config == null) return;
        if (config["resourceUrl"] != null)
        {
            _resourceUrl = (string)config["resourceUrl"];
        }
        if (config["versionCheckUrl"] != null)
        {
            _versionCheckUrl = (string)config["versionCheckUrl"];
        }
        if (config["releaseNotesUrl"] != null)
        {
            _releaseNotesUrl = (string)config["releaseNotesUrl"];
        }
        if (config["version"] != null)
        {
            _version = (string)config["version"];
        }
        if (config["isPending"] != null)
        {
            // AsBool converts the JSON value, so the flag follows whatever boolean the config
            // holds.
            _isPending = config["isPending"].AsBool;
        }
        if (config["recommendServer"]!= null)
        {
            recommendServer = config["recommendServer"].Value;
        }
        if (config["loginServerList"] != null)
        {
            JSONArray loginServerListJA = config["loginServerList"].AsArray;
            // Builds a new list that replaces the previous one entirely, so servers from an
            // earlier Init are not merged in.
            loginServerList = new List<LoginServerInfo>(loginServerListJA.Count);
            for (int i = 0; i < loginServerListJA.Count; ++i)
            {
                loginServerList.Add(new LoginServerInfo(loginServerListJA[i]));
            }
            // The first server in the array becomes the default selection. An empty
            // loginServerList array makes this index throw ArgumentOutOfRangeException.
            loginServerInfo = loginServerList[0];
        }
    }

    public static List<LoginServerInfo> loginServerList { get; private set; }
    public static LoginServerInfo loginServerInfo { get; set; }

    /// <summary>
    /// Linear search that returns the first server whose Id equals id, or null if none matches.
    /// loginServerList stays null until Init has seen a "loginServerList" key, so calling this
    /// earlier throws NullReferenceException.
    /// </summary>
    public static LoginServerInfo getServerInfoById(string id)
    {
        for (int i = 0; i < loginServerList.Count; i++)
        {
            LoginServerInfo info =  loginServerList[i];
            if (info.Id.Equals(id))
            {
                return info;
            }
        }
        return null;
    }

}

public class LoginServerInfo
{
    public string Line { get; private set; }
    public string Name
    {
        get; private set;
    }
    public string IP
    {
        get; private set;
    }
    public int Port
    {
        get; private set;
    }
    public int Status
    {
        get; private set;
    }
    public string Id { get; set; }
    /// <summary>
    /// Copies one server entry from JSON. The key "serverId" fills Id and "serverline" fills Line.
    /// </summary>
    public LoginServerInfo(JSONNode node)
    {
        Name = node["name"].Value;
        IP = node["ip"].Value;
        Port = node["port"].AsInt;
        Status = node["status"].AsInt;
        Id = node["serverId"].Value;
        Line = node["serverline"].Value;
    }

    /// <summary>
    /// Leaves every property at its default: null strings and zero Port and Status.
    /// </summary>
    public LoginServerInfo() { }

}
