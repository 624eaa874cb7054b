/*
 * Builds resource path strings for background music, action voices, quick chat voices and discard
 * voices, and holds the quick chat text table. The sex and gender helpers treat only the value 1
 * specially; any other value falls to the _0 or woman variant.
 */
using UnityEngine;
using DG.Tweening;
public class SoundPath
{
    public const string LoginBackground = "HHMJ/Misc/Background/login";

    public const string PlayingBackground = "HHMJ/Misc/Background/playing";

    /// <summary>
    /// Twenty-one lines, looked up by a 1-based id through GetQuickChatWord.
    /// </summary>
    private static string[] quickChatWords = new string[]{"辛辛苦苦小两年  一把回到解放前","你搞啥子嘛  尽到打不出来",
        "今天都不准走哈  打到天亮哟","小胡儿也要割了哟，不得再给你们机会了","莫慌嘛 我在想看哈打哪张","哎呀，勒网络啷个勒个撇哟",
        "快点打撒  紧到莫啥子嘛","你们的牌确实打得好","紧到摸不到，只有割你们里了哟","牌才撇哟，你要割啥子嘛，我打给你",
        "耶 满牌  谢谢了哟","运气好惨了  没得法","幺鸡二条  不打要遭","搞个铲铲哟  啷个又遭点炮咯","嘿  上碰下自摸哦",
        "今天输安逸了  下盘再来收拾你们","翻骚不翻骚，斗看嘞一招", "睡宽床，你们都是在害我！",  "你们楞个，完全打灭了一个年轻人的梦想！",
     "漫漫人生路，难免错几步！",  "都是误会！"};


    public static string[] QuickChatWords
    {
        get
        {
            // Returns the array itself, not a copy, so a caller that writes an element changes the
            // table for every later reader.
            return SoundPath.quickChatWords;
        }
    }





    #region 音乐播放

    /// <summary>
    /// sex 1, the default, gives peng_1 and any other value gives peng_0; the gang, ge and zimo
    /// helpers below follow the same rule.
    /// </summary>
    public static string GetPengPath(int sex = 1)
    {
        if (sex == 1)
        {
            return "HHMJ/Misc/Background/peng_1";
        }
        return "HHMJ/Misc/Background/peng_0";
    }

    public static string GetGangPath(int sex = 1)
    {
        if (sex == 1)
        {
            return "HHMJ/Misc/Background/gang_1";
        }
        return "HHMJ/Misc/Background/gang_0";
    }

    public static string GetGePath(int sex = 1)
    {
        if (sex == 1)
        {
            return "HHMJ/Misc/Background/ge_1";
        }
        return "HHMJ/Misc/Background/ge_0";
    }

    public static string GetZimoPath(int sex = 1)
    {
        if (sex == 1)
        {
            return "HHMJ/Misc/Background/zimo_1";
        }
        return "HHMJ/Misc/Background/zimo_0";
    }

    public static string GetSeZiPath()
    {
        return "HHMJ/Misc/Background/sezi";
    }

    public static string GetOutCardPath()
    {
        return "HHMJ/Misc/Background/outCard";
    }

    public static string GetZLMahjongPath()
    {
        return "HHMJ/Misc/Background/zlmj";
    }


    /// <summary>
    /// 群聊音效路径
    /// </summary>
    public static string GetQuickChatPath(int gender, int msgId)
    {
        // For example, gender 2 and msgId 3 give HHMJ/Misc/QuickChat/woman/3.
        if (gender == 1) //男
        {
            return "HHMJ/Misc/QuickChat/man/" + msgId;
        }
        else
        {
            return "HHMJ/Misc/QuickChat/woman/" + msgId;
        }
    }



    /// <summary>
    /// 出牌音效路径
    /// </summary>
    public static string GetOutCardPath(int gender, Network.Message.MJCardColor cardColor, int point)
    {
        string path = "HHMJ/Misc/OutCard/";
        if (gender == 1)  //男
        {
            path += "man/";
        }
        else
        {
            path += "woman/";
        }

        // A colour other than WAN, TIAO or TONG adds no suit part, so only the point follows the
        // gender folder.
        if (cardColor == Network.Message.MJCardColor.WAN)
        {
            path += "wan";
        }
        else if (cardColor == Network.Message.MJCardColor.TIAO)
        {
            path += "tiao";
        }
        else if (cardColor == Network.Message.MJCardColor.TONG)
        {
            path += "tong";
        }

        // Example: gender 1, TIAO and point 5 give HHMJ/Misc/OutCard/man/tiao5.
        path += point;
        return path;
    }




    public static string GetQuickChatWord(int msgId)
    {
        // Ids run from 1 to the array length, so 21 returns the last line and 22 returns null. An
        // id of 0 or below indexes before the array and throws IndexOutOfRangeException.
        if (msgId > SoundPath.quickChatWords.Length)
        {
            return null;
        }
        else
        {
            return quickChatWords[msgId-1];
        }
    }






    #endregion
}
