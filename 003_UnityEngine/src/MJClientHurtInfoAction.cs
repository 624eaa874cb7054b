/*
 * Writes per-player results from a hurt-info notice into the matching players' balances.
 * getMoneyType looks up the room's gameType and gameSubType in PlatformGameConfig to choose the
 * balance: 1 for gold, 2 for money, 3 for jifen. Each result's gold value is written into that
 * balance, then Event is raised and the action completes.
 */
using Network.Message;
using System;
using System.Collections.Generic;
using UnityEngine;
using Network;

public class MJClientHurtInfoAction : PlayAction
{
    public static Action<MJClientHurtInfoAction> Event;
    MJClientHurtInfoNotify _message;
    private MJRoomState roomtstate;
    public MJClientHurtInfoAction(MJClientHurtInfoNotify message, string name) : base(name)
    {
        roomtstate = (MJRoomState)GameManager.Instance.currentState;
        _message = message;
    }

    public MJClientHurtInfoNotify Message
    {
        get
        {
            return _message;
        }
    }

    public MJRoomState Roomtstate
    {
        get
        {
            return roomtstate;
        }
    }

    protected override void OnExec()
    {
        if (Roomtstate == null)
        {
            IsDone();
            return;
        }
        // Worked out once before the loop. When no config entry matches, the result is 0; no case
        // then applies, so every balance stays unchanged.
        int moneyType = getMoneyType();

        foreach (MJCalculationResults one in _message.hurtsInfo)
        {
            PlayerInfo player = roomtstate.GetPlayerInfo(one.uid);
            // GetPlayerInfo searches the local player, seated players and watchers; uids found in
            // none of them are skipped.
            if(player == null)
            {
                continue;
            }
            switch (moneyType) {
                case 1:
                    player.SetGold(one.gold);
                    break;
                case 2:
                    player.SetMoney(one.gold);
                    break;
                case 3:
                    player.SetJifen(one.gold);
                    break;
            }
        }
        if (Event != null)
        {
            Event(this);
        }

        IsDone();
    }
    /// <summary>
    /// Returns the moneyType of the first game, in config order, whose type pair matches the room.
    /// A gameType entry with no matching subtype lets the search go on to later entries, and 0 is
    /// returned when nothing matches.
    /// </summary>
    private int getMoneyType() {
        List<TypeGameInfo> list = ConfigManager.Get<PlatformGameConfig>().TypeGameList;
        foreach (TypeGameInfo typeInfo in list) {
            if (typeInfo.Type == roomtstate.GetRoomInfo().gameType) {
                List<GameInfo> gameInfoList = typeInfo.GameList;
                foreach (GameInfo gameInfo in gameInfoList) {
                    if (gameInfo.Type == roomtstate.GetRoomInfo().gameSubType) {
                        return gameInfo.setting.moneyType;
                    }
                }    
            }
        }
        return 0;
    }
}
