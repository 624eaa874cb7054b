/********************************************************************
	created:	2017/11/27
	file base:	EmojiConfigSetting.cs
	
	purpose:	聊天表情配置信息类
*********************************************************************/

[Config(FileName = "emoji")]
public class EmojiConfigSetting
{
    public string data;
    /// <summary>
    /// Keeps the passed string exactly as given. Unlike the JSON config classes, it does no parsing
    /// here.
    /// </summary>
    public EmojiConfigSetting(string _data)
    {
        data = _data;
    }
}
