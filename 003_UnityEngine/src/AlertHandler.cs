/*
 * Turns a server alert notification into a short on-screen prompt. OnAlertNotify switches on
 * notify.alertId to pick a localized message, filling in notify.extStr or notify.extInt for the
 * few alerts that carry a name or an amount. It then shows the message through MessageBox.Prompt
 * with a 2f argument. Alert ids that match no case leave the message empty and show nothing. The
 * handler keeps no state, so each notification is handled on its own.
 */
using Network.Message;

/// <summary>
/// 可以考虑每个命令一个Handler,也可以聚合某一类型的命令
/// </summary>
[NetworkHandlerClass]
public class AlertHandler
{
    [GameNetworkHandler(CommandID.ALERT_NOTIFY)]
    public void OnAlertNotify(AlertNotify notify)
    {
        // Starts empty so the check at the end can tell whether any case matched.
        string tips = string.Empty;

        // Each case only sets tips and none returns early, so control always reaches the prompt
        // check below.
        switch (notify.alertId)
        {
            case AlertType.SYSTEMEROOR:
                tips = L10N.Localize("服务器错误");
                break;
            case AlertType.SYSTEM_BUSY://系统繁忙
                tips = L10N.Localize("系统繁忙");
                break;
            case AlertType.HAS_MAX_GROUP://拥有的群已达到上限
                tips = L10N.Localize("拥有的群已达到上限");
                break;
            case AlertType.GROUP_NAME_NOT_VAILD://群的名字不合法
                tips = L10N.Localize("群的名字不合法");
                break;
            case AlertType.INVITE_HAS_MAX_GROUP://对方的群已达到上限无法加入
                tips = L10N.Localize("对方的群已达到上限无法加入");
                break;
            case AlertType.GROUP_MEMEBER_LIMIT://该群成员达到上限
                tips = L10N.Localize("该群成员达到上限");
                break;
            case AlertType.GIFT_FRIEND_GOLD_NOT_ENOUGH://没有足够的麻豆赠送
                tips = L10N.Localize("您的麻豆不足不能赠送!"); 
                break;

            case AlertType.GIFT_FRIEND_GOLD_TIPS://好友赠送给你麻豆
                // extStr fills the friend slot and extInt the amount; like the other gold (麻豆)
                // amounts here, the amount goes through GetgoldShowStr before it is inserted.
                tips = L10N.Localize(string.Format("好友【{0}】赠送给你{1}麻豆", notify.extStr, StringManager.Instance.GetgoldShowStr(notify.extInt))) ;
                break;

            //进入房间报错开始
            case AlertType.ENTER_ROOM_PLAYER_IN_OTHREROOM:
                tips = L10N.Localize("您在其他房间中无法进入房间");
                break;

            case AlertType.ENTER_ROOM_NOT_EXIST:
                tips = L10N.Localize("您无法进入,房间不存在!");
                break;

            case AlertType.ENTER_ROOM_GOLD_NOT_ENOUGH:
                tips = L10N.Localize((string.Format("进入房间需要{0}麻豆才能进入", StringManager.Instance.GetgoldShowStr(notify.extInt))));
                break;
			case AlertType.ENTER_ROOM_MONEY_NOT_ENOUGH:
                // Diamond amounts are inserted as the raw extInt number, unlike gold amounts,
                // which pass through GetgoldShowStr; for example, extInt 10 reads as 10 diamonds.
                tips = L10N.Localize((string.Format("进入房间需要{0}钻石才能进入", notify.extInt)));
                break;
            case AlertType.ENTER_ROOM_PLAYER_HAVE_ENOUGH:
                tips = L10N.Localize("您无法进入, 房间人数已满!");
                break;

            case AlertType.ADD_FRIEND_PLAYER_HAS_MAX:
                tips = L10N.Localize("无法添加好友,对方好友人数已满!");
                break;
            case AlertType.ADD_FRIEND_MY_FRIEND_HAS_MAX:
                tips = L10N.Localize("您的好友人数已满，无法添加好友!");
                break;

            //进入房间报错结束
            case AlertType.ENTER_ROOM_DISSMISS://房间被解散
                tips = L10N.Localize("您无法进入,房间已被解散!");
                break;
            //战绩相关	
            case AlertType.NO_BATTLE_RECORDE_TIPS:
                tips = L10N.Localize("您暂时没有对局流水信息!");
                break;
	        case AlertType.READY_GAME_GOLD_NOT_ENOUGH:
                tips = L10N.Localize(string.Format("无法开局，开局需要{0}麻豆!", StringManager.Instance.GetgoldShowStr(notify.extInt)));
                break;
			case AlertType.READY_GAME_MONEY_NOT_ENOUGH:
                tips = L10N.Localize(string.Format("无法开局，开局需要{0}钻石!", notify.extInt));
                break;
			case AlertType.NO_EXITROOM_GAME_PLAYING:
                tips = L10N.Localize("无法退出房间!");
                break;
		case AlertType.GROUP_NAME_IS_EXITS:
                tips = L10N.Localize("群名字已存在!");
                break;

        }
	
        // An alertId with no case gives no prompt at all, and neither does a case whose localized
        // text comes back empty.
        if (tips != string.Empty)
        {
            MessageBox.Prompt(tips, 2f);
        }
    }
}
