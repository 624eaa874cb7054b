// The game server's plain stand-in: the table of the hand under way as this stand-in has announced
// it (the deal, changed tiles, que, draws, discards, melds and wins) and the player's own moves, kept
// so that a player who re-enters the room after a dropped link gets the messages that rebuild a
// table (Resume). It checks no rule.
using System.Collections.Generic;
using Network.Message;

namespace GameServer;

public class Hand
{
    // Activity bits of MJClientActivityNotify (the client's MJActivityType).
    const int Peng = 2, MingGang = 4, AnGang = 8, BaGang = 16, Wins = 0x3FE0, GetCard = 1 << 26;

    /// <summary>One seat's part of the hand.</summary>
    class Seat
    {
        /// <summary>The tiles in hand that the seat was told (a person's own).</summary>
        public readonly List<MJCardInfo> Cards = new List<MJCardInfo>();
        public int Size;
        public MJCardColor Que;
        /// <summary>Melds, wins and discards, as MJ_SCENES_INFO_NOTIFY carries them.</summary>
        public MJPlayerScenesInfo Table;
        /// <summary>The offer (MJ_ACTIVITY_NOTIFY) not answered yet.</summary>
        public MJActivityNotify Offer;

        public void Take(MJCardInfo card, int n)
        {
            Size -= n;
            for (int i = 0; i < n && card != null; i++)
            {
                int at = Cards.FindIndex(c => Same(c, card));
                if (at >= 0) Cards.RemoveAt(at);
            }
        }
    }

    readonly Dictionary<int, Seat> seats = new Dictionary<int, Seat>();
    MJHoldCardsNotify deal;
    MJSyncCardNumberNotify wall;
    MJPlayerOperableCard lastOut;
    int operable;

    static bool Same(MJCardInfo a, MJCardInfo b)
    {
        return a.cardColor == b.cardColor && a.count == b.count;
    }

    Seat Of(int uid)
    {
        Seat s;
        if (!seats.TryGetValue(uid, out s)) seats[uid] = s = new Seat { Table = new MJPlayerScenesInfo { uid = uid } };
        return s;
    }

    /// <summary>
    /// A discard taken by a meld or a win leaves its player's discards.
    /// </summary>
    void FromDiscards(int uid, MJCardInfo card)
    {
        List<MJCardInfo> list = Of(uid).Table.mjOutCardList;
        int at = list.FindLastIndex(c => Same(c, card));
        if (at >= 0) list.RemoveAt(at);
        lastOut = null;
    }

    /// <summary>A message sent to the room's players `to`.</summary>
    public void Observe(object message, IEnumerable<Player> to)
    {
        switch (message)
        {
            case MJHoldCardsNotify m:
                deal = m;
                foreach (Player p in to)
                {
                    Seat s = Of(p.Uid);
                    s.Cards.Clear();
                    s.Cards.AddRange(m.cardInfoList);
                    s.Size = m.cardInfoList.Count;
                }
                foreach (MJOtherPlayerCards other in m.mjOtherPlayerCardList) Of(other.uid).Size = other.holdCardSize;
                break;
            case MJSyncCardNumberNotify m: wall = m; break;
            case MJChangeCardNotify m:
                Of(m.uid).Cards.AddRange(m.changeCards);
                Of(m.uid).Size += m.changeCards.Count;
                break;
            case MJSureQueNotify m:
                foreach (MJPlayerQueInfo q in m.queInfos) Of(q.uid).Que = q.cardColor;
                break;
            case MJActivityNotify m:
                Of(m.uid).Offer = m;
                if ((m.activity & Protocol.ActivityOutCard) != 0) operable = m.uid;
                break;
            case MJClientActivityNotify m: Activity(Of(m.uid), m); break;
        }
    }

    void Activity(Seat s, MJClientActivityNotify m)
    {
        MJPlayerScenesInfo table = s.Table;
        MJRecoverCardsInfoVo meld = new MJRecoverCardsInfoVo { uid = m.cardPlayerUid, card = m.card };
        if ((m.activity & Protocol.ActivityOutCard) != 0)
        {
            s.Take(m.card, 1);
            table.mjOutCardList.Add(m.card);
            lastOut = new MJPlayerOperableCard { uid = m.uid, operableCard = m.card };
            operable = 0;
        }
        if ((m.activity & GetCard) != 0)
        {
            s.Size++;
            if (m.card != null) s.Cards.Add(m.card);
        }
        if ((m.activity & (Peng | MingGang)) != 0)
        {
            s.Take(m.card, (m.activity & Peng) != 0 ? 2 : 3);
            ((m.activity & Peng) != 0 ? table.mjPengList : table.mjMingGangList).Add(meld);
            FromDiscards(m.cardPlayerUid, m.card);
        }
        if ((m.activity & AnGang) != 0)
        {
            s.Take(m.card, 4);
            table.mjAnGangList.Add(meld);
        }
        if ((m.activity & BaGang) != 0)
        {
            s.Take(m.card, 1);
            int at = table.mjPengList.FindIndex(p => Same(p.card, m.card));
            if (at >= 0)
            {
                table.mjBaGangList.Add(table.mjPengList[at]);
                table.mjPengList.RemoveAt(at);
            }
        }
        if ((m.activity & Wins) != 0)
        {
            table.mjHuList.Add(new MJHuInfo { hu = m.card, activityType = m.activity });
            if (m.cardPlayerUid == m.uid) s.Take(m.card, 1);
            else FromDiscards(m.cardPlayerUid, m.card);
        }
    }

    /// <summary>A request of a seated player: the tiles it gives away, its que, its answer to an offer.</summary>
    public void Request(Player p, object message)
    {
        Seat s = Of(p.Uid);
        switch (message)
        {
            case MJChangeCardRequest m:
                foreach (MJCardInfo card in m.changeCards) s.Take(card, 1);
                break;
            case MJSureQueRequest m: s.Que = m.cardColor; break;
            case MJClientActivityRequest _:
            case MJOutCardActivityRequest _:
                s.Offer = null;
                break;
        }
    }

    /// <summary>
    /// The messages that rebuild the table of a player re-entering the room: the wall, the hand
    /// (outside the deal, so without its animation), each seat's melds, wins, discards and que, the
    /// player's que, and the offer it had not answered.
    /// </summary>
    public void Resume(Room r, Player p)
    {
        if (deal == null) return;
        Seat mine = Of(p.Uid);
        if (wall != null) p.Send(MaJiangCommandID.MJ_SYNC_CARD_NUMBER_NOTIFY, wall);
        MJHoldCardsNotify hand = new MJHoldCardsNotify { bossUid = deal.bossUid };
        hand.count.AddRange(deal.count);
        hand.cardInfoList.AddRange(mine.Cards);
        MJScenesInfoNotify scenes = new MJScenesInfoNotify { operablePlayerUid = operable, mjPlayerOperableCard = lastOut };
        foreach (Player seated in r.Seated)
        {
            Seat seat = Of(seated.Uid);
            if (seated != p) hand.mjOtherPlayerCardList.Add(new MJOtherPlayerCards { uid = seated.Uid, holdCardSize = seat.Size });
            scenes.mjPlayerScenesInfos.Add(seat.Table);
            if (seat.Que != MJCardColor.MJ_COLOR_NONE) scenes.queInfos.Add(new MJPlayerQueInfo { uid = seated.Uid, cardColor = seat.Que });
        }
        p.Send(MaJiangCommandID.MJ_HOLD_CARDS_NOTIFY, hand);
        p.Send(MaJiangCommandID.MJ_SCENES_INFO_NOTIFY, scenes);
        if (mine.Que != MJCardColor.MJ_COLOR_NONE) p.Send(MaJiangCommandID.MJ_SURE_QUE_INFO_NOTIFY, new MJSureQueInfoNotify { cardColor = mine.Que });
        if (mine.Offer != null) p.Send(MaJiangCommandID.MJ_ACTIVITY_NOTIFY, mine.Offer);
    }
}
