/********************************************************************
	created:	2017/6/30
	file base:	RoomConfigSetting.cs
	
	purpose:	创建房间信息
*********************************************************************/

public class RoomConfigSetting
{
    //房卡消耗支付类型
    public static int winPayer = 40; //胜利方支付
    /// <summary>
    /// Payer codes use the 40s and payment codes the 30s, so the two never overlap.
    /// </summary>
    public static int OwnerPayer = 41;//房主支付

    //支付类型
    public static int PayRoomCard = 30;//房卡支付
    public static int PayGold = 31;//金币支付
}
