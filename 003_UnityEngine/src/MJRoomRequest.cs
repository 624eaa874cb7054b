/*
 * Extension methods on NetworkManager that wrap each mahjong room action in its own message type
 * and send it under the matching MaJiangCommandID, with no answer id, through the
 * NetworkExtensions overloads. Each method only copies its arguments into a new request; none of
 * them reads shared state or checks its inputs. Ready, change-card and que requests carry both uid
 * and room id, while the out-card, activity, billing-detail and record requests carry only the
 * uid.
 */
using Network.Message;
using System.Collections.Generic;

public static class MJRoomRequest
{
    /// <summary>
    /// 麻将准备请求
    /// </summary>
    public static void DoMJReadyRequest(this NetworkManager networkManager,int uid,int roomID)
    {
        MJReadyRequest request = new MJReadyRequest();
        request.roomID = roomID;
        request.uid = uid;
        networkManager.Send(MaJiangCommandID.MJ_READY_REQUEST, request);
    }

    /// <summary>
    /// 麻将换牌
    /// </summary>
    public static void DoMJChangeCardRequest(this NetworkManager networkManager, int uid, int roomID,List<Mahjong> changeList )
    {
        MJChangeCardRequest request = new MJChangeCardRequest();
        request.roomId = roomID;
        request.uid = uid;
        // Only each tile's data value is sent, in list order, so an empty list sends a request
        // with no cards. changeCards is appended to and never assigned here, so it must already be
        // a list when the request is constructed.
        foreach (var item in changeList)
        {
            request.changeCards.Add(item.data);
        }
        networkManager.Send(MaJiangCommandID.MJ_CHANGE_CARD_REQUEST, request);
    }
    /// <summary>
    /// 麻将出打牌操作
    /// </summary>
    public static void DoMJOutCardActivityRequest(this NetworkManager networkManager, int uid, MJCardInfo info)
    {
        MJOutCardActivityRequest request = new MJOutCardActivityRequest();
        request.uid = uid;
        request.outCard = info;
        networkManager.Send(MaJiangCommandID.MJ_OUT_CARD_ACTIVITY_REQUEST, request);
    }
    /// <summary>
    /// 麻将缺牌确定
    /// </summary>
    public static void DoMJSureQueRequest(this NetworkManager networkManager, int uid, int roomID,MJCardColor cardColor)
    {
        MJSureQueRequest request = new MJSureQueRequest();
        request.uid = uid;
        request.roomId = roomID;
        request.cardColor = cardColor;
        networkManager.Send(MaJiangCommandID.MJ_SURE_QUE_REQUEST, request);
    }

    /// <summary>
    /// 麻将操作请求
    /// </summary>
    public static void DoMJClientActivityRequest(this NetworkManager networkManager, int uid,int activity,MJCardInfo gangCard = null,int ActivityIndex = 0)
    {
        // gangCard defaults to null and ActivityIndex to 0, so a caller that passes only an
        // activity sends a null gangCard and index 0.
        MJClientActivityRequest request = new MJClientActivityRequest();
        request.uid = uid;
        request.activity = activity;
        request.gangCard = gangCard;
        request.activityIndex = ActivityIndex;
        networkManager.Send(MaJiangCommandID.MJ_CLIENT_ACTIVITY_REQUEST, request);
    }

    /// <summary>
    /// 麻将战绩详情请求
    /// </summary>
    public static void DoMJBattleBillingDetailRequest(this NetworkManager networkManager, int uid)
    {
        // Sent under the command id MJ_BATTLE_BILLING_DETAIL_REQUEST.
        Network.Message.MJBattleBillingDetailRequest request = new Network.Message.MJBattleBillingDetailRequest();
        request.uid = uid;
        networkManager.Send(MaJiangCommandID.MJ_BATTLE_BILLING_DETAIL_REQUEST, request);
    }

    /// <summary>
    /// 麻将战绩请求
    /// </summary>
    public static void DoMJBattleRecordRequest(this NetworkManager networkManager, int uid)
    {
        Network.Message.MJBattleRecordRequest request = new Network.Message.MJBattleRecordRequest();
        request.uid = uid;
        networkManager.Send(MaJiangCommandID.MJ_BATTLE_RECORD_REQUEST, request);
    }

}
