/********************************************************************
	created:	2017/5/15
	file base:	SystemSetting.cs
	
	purpose:	系统配置文件
*********************************************************************/

using SimpleJSON;

[Config(FileName = "systemSetting")]
public class SystemSettingConfig
{
    public ShareInfoSetting shareInfoSetting;
    /// <summary>
    /// Parses the "systemSetting" text and reads the limits through Init.
    /// </summary>
    public SystemSettingConfig(string configStr)
    {
        JSONNode config = JSON.Parse(configStr);
        Init(config);
    }
    public int groupNameMaxLength { get; private set; }
    public int maxFriendNum { get; private set; }//最大好友数目
    public int maxGroupNum { get; private set; }//最大可加入创建的群数目
    public int maxBegNum { get; private set; }
    public int maxGroupMemberNum { get; private set; }//群人数上限
    public int goldRatio { get; private set; }//房卡与金币的兑换比例

    /// <summary>
    /// A null node returns early, leaving every limit at 0 and shareInfoSetting null. Otherwise
    /// each limit is read with AsInt.
    /// </summary>
    public void Init(JSONNode config)
    {
        if (config == null) return;
        groupNameMaxLength = config["groupNameMaxLength"].AsInt;
        maxFriendNum = config["maxFriendNum"].AsInt;
        maxGroupNum = config["maxGroupNum"].AsInt;
        maxBegNum = config["maxBegNum"].AsInt;
        maxGroupMemberNum = config["maxGroupMemberNum"].AsInt;
        goldRatio = config["goldRatio"].AsInt;
        // The share settings come from the nested "shareSdkSetting" object.
        shareInfoSetting = new ShareInfoSetting(config["shareSdkSetting"]);
    }

    public class ShareInfoSetting
    {
        public string titleUrl = string.Empty;
        public string title = string.Empty;
        public string url = string.Empty;
        public string desc = string.Empty;
        /// <summary>
        /// The fields start as empty strings and keep those values when the config node is null.
        /// </summary>
        public ShareInfoSetting(JSONNode config)
        {
            if (config == null) return;
            titleUrl = config["titleUrl"].Value;
            title = config["title"].Value;
            url = config["url"].Value;
            desc = config["desc"].Value;
        }
    }
}
