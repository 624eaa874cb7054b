/********************************************************************
	created:	2017/5/27
	file base:	MJRoomConfigSetting.cs
	
	purpose:	麻将房间配置表
*********************************************************************/

public class MJRoomConfigSetting : RoomConfigSetting
{
    //番数
    public static int Fan3 = 1;
    /// <summary>
    /// Fan codes use 1–4, round codes 10–13 and rule codes 20–23. The inherited payment codes are
    /// 30/31 and 40/41, so the groups never overlap. All are public static fields rather than
    /// constants, so any code can reassign them.
    /// </summary>
    public static int Fan4 = 2;
    public static int Fan5 = 3;
    public static int Fan11 = 4;

    //局数
    public static int Rund4 = 10;
    public static int Rund8 = 12;
    public static int Rund16 = 13;

    //玩法
    public static int HSZ = 20;
    public static int HJZY = 21;
    public static int ZMJD = 22;
    public static int ZMJF = 23; //自摸加番
}
