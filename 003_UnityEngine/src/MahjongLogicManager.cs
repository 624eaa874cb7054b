/*
 * Suggests and checks the three cards for the swap-three phase, working on the local player's
 * hand. The lazily created singleton reads the room state and hand only once, in init, so a new
 * room or a changed hand needs ResetInstance followed by a fresh Instance access.
 * MakeSureToChangeMahjong sorts the hand in place, stamps each card with its position, picks one
 * colour and returns the positions of three cards of that colour. CanChangeMahjong checks a
 * player's own pick.
 */
using Network.Message;
using System.Collections.Generic;


public class MahjongLogicManager
{
    /// <summary>
    /// Created on the first access to Instance and cleared by ResetInstance.
    /// </summary>
    private static MahjongLogicManager instance;

    private List<MJCardInfo> datalist;
    private MJRoomState roomState;

    public MahjongLogicManager()
    {
        init();
    }

    public static MahjongLogicManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new MahjongLogicManager();
            }
            return instance;
        }
    }

    public static void ResetInstance()
    {
        instance = null;
    }

    public void init()
    {
        // Throws InvalidCastException if the current state is not a mahjong room state.
        roomState = (MJRoomState)GameManager.Instance.currentState;
        datalist = new List<MJCardInfo>();
        datalist = roomState.MJLocalPlayer.CardInfoList;
    }
    /// <summary>
    /// 获取换三张 牌的索引
    /// </summary>
    /// <returns></returns>
    public List<int> MakeSureToChangeMahjong()
    {
        // datalist is sorted in place by colour and then count, so the index stamped below is each
        // card's position in that sorted order.
        datalist.Sort(CompareByCondition);
        List<int> index = new List<int>();
        //赋值一下牌现在的位置，方便点击换牌的时候直接换掉位置
        for (int i = 0; i < datalist.Count; i++)
        {
            datalist[i].index = i;
        }
        //分开放入 条 筒 万 放入不同的list中
        List<MJCardInfo> tiaoList = new List<MJCardInfo>();
        List<MJCardInfo> tongList = new List<MJCardInfo>();
        List<MJCardInfo> wanList = new List<MJCardInfo>();
        // Cards of any other colour go into none of the three lists.
        for (int i = 0; i < datalist.Count; i++)
        {
            if (datalist[i].cardColor == MJCardColor.TIAO)
            {
                tiaoList.Add(datalist[i]);
            }
            if (datalist[i].cardColor == MJCardColor.TONG)
            {
                tongList.Add(datalist[i]);
            }
            if (datalist[i].cardColor == MJCardColor.WAN)
            {
                wanList.Add(datalist[i]);
            }
        }
        //根据数量排顺序
        List<tempData> list = new List<tempData>();
        list.Add(new tempData(MJCardColor.TIAO, tiaoList.Count));
        list.Add(new tempData(MJCardColor.TONG, tongList.Count));
        list.Add(new tempData(MJCardColor.WAN, wanList.Count));
        // Sorts ascending by count. List.Sort is not stable, so colours with equal counts may come
        // out in either order.
        list.Sort(CompareByCount);
        //设置主导张的颜色
        MJCardColor colorType = MJCardColor.MJ_COLOR_NONE;
        // The loop walks from the largest count down and overwrites on every match, so the
        // smallest count above 2 wins. Example: tiao 5, tong 3, wan 5 sort to 3, 5, 5 and pick
        // tong. If no colour has at least three cards, the colour stays MJ_COLOR_NONE.
        for (int i = list.Count - 1; i >= 0; i--)
        {
            if (list[i].value > 2)
            {
                colorType = list[i].color;
            }
        }

        //返回需要换的牌的index
        if (colorType == MJCardColor.TIAO)
        {
            index = GetIndex(tiaoList);
        }
        if (colorType == MJCardColor.TONG)
        {
            index = GetIndex(tongList);
        }
        if (colorType == MJCardColor.WAN)
        {
            index = GetIndex(wanList);
        }
        // Empty when no colour had at least three cards.
        return index;

    }
    /// <summary>
    /// 返回前三张牌的index
    /// </summary>
    public List<int> GetIndex(List<MJCardInfo> list)
    {
        // Takes the first three cards in list order, which after the sort are the lowest-count
        // cards of that colour. A list shorter than three throws ArgumentOutOfRangeException;
        // MakeSureToChangeMahjong only passes lists with more than two cards.
        List<int> index = new List<int>();
        for (int i = 0; i < 3; i++)
        {
            index.Add(list[i].index);
        }
        return index;
    }

    /// <summary>
    ///用来排序 数量少的在前面
    /// </summary>
    /// <returns></returns>
    public static int CompareByCount(tempData a, tempData b)
    {
        if (a == null)
        {
            if (b == null) // If x is null and y is null, they're
                return 0; // equal.
            else
                return 1;
        }
        else
        {
            if (b == null)
            {
                return -1; // If x is not null...and y is, x is greater.
            }
            else
            {
                return a.value.CompareTo(b.value);
            }
        }
    }


    /// <summary>
    /// Orders cards by the underlying value of cardColor, then by count, with nulls last. Example:
    /// two cards of one colour with counts 7 and 2 put the 2 first.
    /// </summary>
    public static int CompareByCondition(MJCardInfo a, MJCardInfo b)
    {
        if (a == null)
        {
            if (b == null) // If x is null and y is null, they're
                return 0; // equal.
            else
                return 1;
        }
        else
        {
            if (b == null)
            {
                return -1; // If x is not null...and y is, x is greater.
            }
            else
            {
                int retval = a.cardColor.CompareTo(b.cardColor);
                if (retval == 0)
                {
                    retval = a.count.CompareTo(b.count);
                }
                return retval;
            }
        }
    }

    /// <summary>
    /// Returns true only for exactly three tiles that share one data.cardColor. Example: tiao,
    /// tiao, wan gives false, and any count other than three is rejected before colours are read.
    /// </summary>
    public bool CanChangeMahjong(List<Mahjong> list)
    {
        if (list.Count != 3)
        {
            return false;
        }
        List<MJCardColor> colors = new List<MJCardColor>();
        for (int i = 0; i < list.Count; i++)
        {
            colors.Add(list[i].data.cardColor);
        }
        bool isAllSame = false;
        if (colors.Count != 0)
        {
            if (colors[0] == colors[1] && colors[0] == colors[2])
            {
                isAllSame = true;
            }
        }
        return isAllSame;
    }

    /// <summary>
    /// Pairs a colour with the number of cards of that colour in the hand, so the colours can be
    /// ordered by count.
    /// </summary>
    public class tempData
    {
        public MJCardColor color;
        public int value;
        public tempData(MJCardColor color, int count)
        {
            this.color = color;
            value = count;
        }
    }
}
