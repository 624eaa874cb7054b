using Network.Message;

/// <summary>
/// Display texts built from game values.
/// </summary>
public class StringManager
{
    public static readonly StringManager Instance = new StringManager();

    /// <summary>
    /// Seat names relative to the local player: 0 self, 1 right, 2 opposite, 3 left.
    /// </summary>
    private static readonly string[] positionNames = { "自己", "下家", "对家", "上家" };

    /// <summary>
    /// Gold (麻豆) amount; amounts from 10000 on are shown in 万.
    /// </summary>
    public string GetgoldShowStr(int gold, int type = 0)
    {
        return AmountStr(gold);
    }

    /// <summary>
    /// Money or score amount; amounts from 10000 on are shown in 万.
    /// </summary>
    public string GetMoneyShowStr(int money, int type = 0)
    {
        return AmountStr(money);
    }

    private static string AmountStr(int amount)
    {
        if (amount >= 10000 || amount <= -10000)
        {
            return (amount / 10000.0).ToString("0.##") + "万";
        }
        return amount.ToString();
    }

    /// <summary>
    /// Seat of the player relative to the local player at the table; the uid itself outside a
    /// room.
    /// </summary>
    public string GetPositionName(int uid)
    {
        MJRoomState room = GameManager.Instance.currentState as MJRoomState;
        if (room == null) return uid.ToString();
        return positionNames[room.getTruePoint(uid)];
    }

    public string GetResultTypeStr(MJActivityType type)
    {
        switch (type)
        {
            case MJActivityType.Peng: return "碰";
            case MJActivityType.MingGang: return "明杠";
            case MJActivityType.BaGang: return "巴杠";
            case MJActivityType.AnGang: return "暗杠";
            case MJActivityType.Hu: return "胡";
            case MJActivityType.ZiMo: return "自摸";
            case MJActivityType.TianHu: return "天胡";
            case MJActivityType.DiHu: return "地胡";
            case MJActivityType.GangShangHua: return "杠上花";
            case MJActivityType.GangShangPao: return "杠上炮";
            case MJActivityType.QiangGangHu: return "抢杠胡";
            case MJActivityType.HaiDiLao: return "海底捞";
            case MJActivityType.HaiDiPao: return "海底炮";
            default: return type.ToString();
        }
    }

    public string GetChangeCardsWayStr(MJChangeCardsWay way)
    {
        switch (way)
        {
            case MJChangeCardsWay.CLOCK_WISE: return "顺时针换牌";
            case MJChangeCardsWay.COUNTER_CLOCK_WISE: return "逆时针换牌";
            case MJChangeCardsWay.IS_ON: return "对家换牌";
            default: return string.Empty;
        }
    }

    public string GetLoadongWaitStr()
    {
        return "正在加载";
    }
}
