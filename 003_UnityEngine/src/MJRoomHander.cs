/*
 * Receives in-game mahjong notifications and answers and defers each one. Every handler wraps the
 * message in a matching PlayAction subclass, together with a descriptive name, and adds it to the
 * PlayActionQueueManager singleton instead of changing game state directly. The work happens when
 * the queue runs the action's OnExec, as the MJActionWrappers classes show for the que, wall-count
 * and round messages. The class itself keeps no state.
 */
using Network.Message;
using UnityEngine;

/// <summary>
/// 主要是游戏内的消息
/// </summary>
[NetworkHandlerClass]
public class MJRoomHander
{
    [GameNetworkHandler(MaJiangCommandID.MJ_STATUS_NOTIFY)]   //玩家准备状态通知
    public void OnMJReadyNotify(MJStatusNotify answer)
    {
        // The second argument is the action's name, passed to the PlayAction base; here it reads
        // as the player ready-status notification.
        MonoSingleton<PlayActionQueueManager>.Instance.Add(new MJPlayerStatusAction(answer, "玩家准备状态通知"));
    }

    [GameNetworkHandler(MaJiangCommandID.MJ_READY_ALL_INFO_NOTIFY)]   //所有玩家准备状态通知
    public void OnYDRSyncGameStatusNotify(MJReadyAllInfoNotify answer)
    {
        MonoSingleton<PlayActionQueueManager>.Instance.Add(new MJPlayerReadyAllAction(answer, "所有玩家准备状态通知"));
    }

    [GameNetworkHandler(MaJiangCommandID.MJ_SYNC_ROOM_STATUS_NOTIFY)]    //房间状态通知
    public void OnMJSyncRoomStatusNotify(MJSyncRoomStatusNotify answer)
    {
        MonoSingleton<PlayActionQueueManager>.Instance.Add(new MJRoomStatusAction(answer, "房间状态通知"));
    }

    [GameNetworkHandler(MaJiangCommandID.MJ_SYNC_CRRENT_JU_NOTIFY)]  //推导刮同步房间当前局数
    public void OnMJSyncCrrentJuNotify(MJSyncCrrentJuNotify answer)
    {
        // Queued as MJSyncCrrentJuAction, which copies maxJu and crrentJu into the room info only
        // when the message's roomID matches the current room.
        MonoSingleton<PlayActionQueueManager>.Instance.Add(new MJSyncCrrentJuAction(answer, "同步房间当前局数"));
    }

    [GameNetworkHandler(MaJiangCommandID.MJ_SYNC_CARD_NUMBER_NOTIFY)]    //推导刮牌墙状态
    public void OnMJSyncCardNumberNotify(MJSyncCardNumberNotify answer)
    {
        // MJSyncCardNumberAction copies lastCardNumber into wallCards when the roomID matches.
        MonoSingleton<PlayActionQueueManager>.Instance.Add(new MJSyncCardNumberAction(answer, "同步房间牌墙张数"));
    }
 
    /// <summary>
    /// Reuses the method name OnMJSyncCardNumberNotify as an overload. The parameter type and the
    /// attribute's command id tell the two apart, not the name.
    /// </summary>
    [GameNetworkHandler(MaJiangCommandID.MJ_HOLD_CARDS_NOTIFY)]    //推导刮手牌信息
    public void OnMJSyncCardNumberNotify(MJHoldCardsNotify answer)
    {
        MonoSingleton<PlayActionQueueManager>.Instance.Add(new MJRoomHoldCardsAction(answer, "同步手牌信息"));
    }


    [GameNetworkHandler(MaJiangCommandID.MJ_CHANGE_CARD_NOTIFY)]   //推导刮换三张通知
    public void OnMJChangeCardNotify(MJChangeCardNotify answer)
    {
        MonoSingleton<PlayActionQueueManager>.Instance.Add(new MJChangeCardAction(answer, "换三张通知"));
    }

    /// <summary>
    /// Recovery messages such as this one and the que info below go through the same queue as the
    /// live ones.
    /// </summary>
    [GameNetworkHandler(MaJiangCommandID.MJ_SCENES_INFO_NOTIFY)]   //场景信息同步（恢复期间才会发送）
    public void OnMJScenesInfoNotify(MJScenesInfoNotify answer)
    {
        MonoSingleton<PlayActionQueueManager>.Instance.Add(new MJRoomScenesInfoAction(answer, "场景信息同步（恢复期间才会发送）"));
    }

    [GameNetworkHandler(MaJiangCommandID.MJ_SURE_QUE_INFO_NOTIFY)]   //定缺信息同步（恢复期间才会发送）
    public void OnMJSureQueInfoNotify(MJSureQueInfoNotify answer)
    {
        // Recovery-time que info. The normal que flow arrives through MJ_SURE_QUE_NOTIFY
        // below.
        MonoSingleton<PlayActionQueueManager>.Instance.Add(new MJSureQueInfoAction(answer, "定缺信息同步（恢复期间才会发送）"));
    }

    [GameNetworkHandler(MaJiangCommandID.MJ_SURE_QUE_NOTIFY)]   //定缺信息同步（正常通知）
    public void OnMJSureQueNotify(MJSureQueNotify answer)
    {
        MonoSingleton<PlayActionQueueManager>.Instance.Add(new MJSureQueAction(answer, "定缺信息同步（正常通知）"));
    }

    [GameNetworkHandler(MaJiangCommandID.MJ_ACTIVITY_NOTIFY)]   //玩家确认行为通知
    public void OnMJActivityNotify(MJActivityNotify answer)
    {
        MonoSingleton<PlayActionQueueManager>.Instance.Add(new MJActivityAction(answer, "玩家确认行为通知"));
    }

    [GameNetworkHandler(MaJiangCommandID.MJ_CLIENT_ACTIVITY_NOTIFY)]   //玩家行为广播
    public void OnMJClientActivityNotify(MJClientActivityNotify answer)
    {
        MonoSingleton<PlayActionQueueManager>.Instance.Add(new MJClientActivityAction(answer, "玩家行为广播"));
    }

    /// <summary>
    /// The settlement handler is a second overload named OnMJClientActivityNotify, told apart by
    /// its MJSettlementNotify parameter.
    /// </summary>
    [GameNetworkHandler(MaJiangCommandID.MJ_SETTLEMENT_NOTIFY)]   //结算广播
    public void OnMJClientActivityNotify(MJSettlementNotify answer)
    {
        MonoSingleton<PlayActionQueueManager>.Instance.Add(new MJSettlementAction(answer, "结算广播"));
    }

    [GameNetworkHandler(MaJiangCommandID.MJ_BATTLE_BILLING_DETAIL_NOTIFY)]   //结算详情广播
    public void OnMJBattleBillingDetailNotify(MJBattleBillingDetailNotify answer)
    {
        MonoSingleton<PlayActionQueueManager>.Instance.Add(new MJBattleBillingDetailAction(answer, "结算详情同步"));
    }
    /// <summary>
    /// This is an answer rather than a notify, but it is queued as an action just like the
    /// notifications.
    /// </summary>
    [GameNetworkHandler(MaJiangCommandID.MJ_BATTLE_RECORD_ANSWER)]   //对局流水响应
    public void OnMJBattleRecordAnswer(MJBattleRecordAnswer answer)
    {
        MonoSingleton<PlayActionQueueManager>.Instance.Add(new MJBattleRecordAction(answer, "对局流水响应"));
    }
    [GameNetworkHandler(MaJiangCommandID.MJ_CLIENT_HURTINFO_NOTIFY)] //伤害信息同步
    public void OnMJClientHurtInfoNotify(MJClientHurtInfoNotify answer)
    {
        MonoSingleton<PlayActionQueueManager>.Instance.Add(new MJClientHurtInfoAction(answer, "伤害信息同步"));
    }
}
