using System.Collections.Generic;
using Network.Message;
using UnityEngine;

/// <summary>
/// Winning-tile hints (听牌提示) for the local player's hand on the table. A hand wins when its
/// concealed tiles form sets (three of a kind, or a run of three in one suit) and one pair. With a
/// missing suit chosen (Que), a hand still holding a tile of that suit cannot win, and no tile of
/// that suit wins.
/// </summary>
public class HUCardManager
{
    public static readonly HUCardManager Instance = new HUCardManager();

    /// <summary>
    /// The tiles that would win once the given tile of the hand is played; empty when none would,
    /// or when the tile is not in the hand.
    /// </summary>
    public List<MJCardInfo> CheckCanHUCardList(MJCardInfo card)
    {
        List<MJCardInfo> result = new List<MJCardInfo>();
        MJRoomState roomState = GameManager.Instance.currentState as MJRoomState;
        MJMainSceneManager scene = MonoSingleton<MJMainSceneManager>.Instance;
        if (roomState == null || scene == null || card == null) return result;

        // counts[suit, number] of the concealed hand, the drawn tile included
        int[,] counts = new int[4, 10];
        List<GameObject> hand = new List<GameObject>(scene.mahjongObjList);
        hand.Add(scene.currentGetMahjong);
        foreach (GameObject obj in hand)
        {
            if (obj == null) continue;
            MJCardInfo data = obj.GetComponent<Mahjong>().data;
            if (data != null && IsTile(data)) counts[(int)data.cardColor, data.count]++;
        }
        if (!IsTile(card) || counts[(int)card.cardColor, card.count] == 0) return result;
        counts[(int)card.cardColor, card.count]--;

        int que = (int)roomState.MJLocalPlayer.Que;
        if (que != (int)MJCardColor.MJ_COLOR_NONE)
        {
            for (int n = 1; n <= 9; n++)
            {
                if (counts[que, n] > 0) return result;
            }
        }

        for (int c = (int)MJCardColor.WAN; c <= (int)MJCardColor.TONG; c++)
        {
            if (c == que) continue;
            for (int n = 1; n <= 9; n++)
            {
                if (counts[c, n] == 4) continue;
                counts[c, n]++;
                if (IsWinning(counts))
                {
                    MJCardInfo win = new MJCardInfo();
                    win.cardColor = (MJCardColor)c;
                    win.count = n;
                    result.Add(win);
                }
                counts[c, n]--;
            }
        }
        return result;
    }

    private static bool IsTile(MJCardInfo data)
    {
        return data.cardColor >= MJCardColor.WAN && data.cardColor <= MJCardColor.TONG && data.count >= 1 && data.count <= 9;
    }

    /// <summary>
    /// Sets and one pair: 3k + 2 tiles, and some pair leaves tiles that split into sets.
    /// </summary>
    private static bool IsWinning(int[,] counts)
    {
        int total = 0;
        foreach (int k in counts) total += k;
        if (total % 3 != 2) return false;
        for (int c = (int)MJCardColor.WAN; c <= (int)MJCardColor.TONG; c++)
        {
            for (int n = 1; n <= 9; n++)
            {
                if (counts[c, n] < 2) continue;
                counts[c, n] -= 2;
                bool sets = IsSets(counts);
                counts[c, n] += 2;
                if (sets) return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Whether all tiles split into sets. The lowest tile left must start a set: its three of a
    /// kind or its run.
    /// </summary>
    private static bool IsSets(int[,] counts)
    {
        for (int c = (int)MJCardColor.WAN; c <= (int)MJCardColor.TONG; c++)
        {
            for (int n = 1; n <= 9; n++)
            {
                if (counts[c, n] == 0) continue;
                bool ok = false;
                if (counts[c, n] >= 3)
                {
                    counts[c, n] -= 3;
                    ok = IsSets(counts);
                    counts[c, n] += 3;
                }
                if (!ok && n <= 7 && counts[c, n + 1] > 0 && counts[c, n + 2] > 0)
                {
                    counts[c, n]--; counts[c, n + 1]--; counts[c, n + 2]--;
                    ok = IsSets(counts);
                    counts[c, n]++; counts[c, n + 1]++; counts[c, n + 2]++;
                }
                return ok;
            }
        }
        return true;
    }
}
