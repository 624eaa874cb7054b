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
        // Cases that leave tips empty show nothing to the player.
        string tips = string.Empty;

        switch (notify.alertId)
        {
            case AlertType.ALERT_SERVER_ERROR:
                tips = L10N.Localize("服务器错误");
                break;
            case AlertType.ALERT_INVALID_PROTOCAL://协议非法
                break;
            case AlertType.ALERT_NOT_EXIST_PLAYER://玩家不存在
                break;
            case AlertType.ALERT_INVALID_OPERATION://非法的操作
                break;
            case AlertType.ALERT_CONNECT_FAILED://连接失败
                break;
            case AlertType.ALERT_SERVER_BUZY://系统繁忙
                tips = L10N.Localize("系统繁忙");
                break;
            case AlertType.ALERT_CREATE_GROUP_ERROR_GROUP_LIMIT://拥有的群已达到上限
                tips = L10N.Localize("拥有的群已达到上限");
                break;
            case AlertType.ALERT_CREATE_GROUP_ERROR_NAME_INVALID://群的名字不合法
                tips = L10N.Localize("群的名字不合法");
                break;
            case AlertType.ALERT_ADD_GROUP_ERROR_GROUP_MAX://对方的群已达到上限无法加入
                tips = L10N.Localize("对方的群已达到上限无法加入");
                break;
            case AlertType.ALERT_ADD_GROUP_ERROR_MEMBER_MAX://该群成员达到上限
                tips = L10N.Localize("该群成员达到上限");
                break;
            case AlertType.ALERT_GIVE_GOLD_ERROR://没有足够的麻豆赠送
                tips = L10N.Localize("您的麻豆不足不能赠送!"); 
                break;

            case AlertType.ALERT_GIVE_GOLD_RECEIVE_NOTICE://好友赠送给你麻豆
                // Gold amounts in extInt go through the gold display formatter. Diamond amounts
                // are shown as the raw number.
                tips = L10N.Localize(string.Format("好友【{0}】赠送给你{1}麻豆", notify.extStr, StringManager.Instance.GetgoldShowStr(notify.extInt))) ;
                break;

            //进入房间报错开始
            case AlertType.ALERT_ENTER_ROOM_IN_OTHER_ROOM:
                tips = L10N.Localize("您在其他房间中无法进入房间");
                break;

            case AlertType.ALERT_ENTER_ROOM_NOT_EXIST:
                tips = L10N.Localize("您无法进入,房间不存在!");
                break;

            case AlertType.ALERT_ENTER_ROOM_JON_NEED_GOLD:
                // The text is formatted before Localize, so the lookup uses the final text with
                // the number in it.
                tips = L10N.Localize((string.Format("进入房间需要{0}麻豆才能进入", StringManager.Instance.GetgoldShowStr(notify.extInt))));
                break;
			case AlertType.ALERT_ENTER_ROOM_JON_NEED_ROOM_CARD:
                tips = L10N.Localize((string.Format("进入房间需要{0}钻石才能进入", notify.extInt)));
                break;
            case AlertType.ALERT_ENTER_ROOM_ROOM_FULL:
                tips = L10N.Localize("您无法进入, 房间人数已满!");
                break;

            case AlertType.ALERT_PLAYER_FRIEND_FULL:
                tips = L10N.Localize("无法添加好友,对方好友人数已满!");
                break;
            case AlertType.ALERT_ADD_FRIEND_FULL:
                tips = L10N.Localize("您的好友人数已满，无法添加好友!");
                break;

            //进入房间报错结束
            case AlertType.ALERT_ENTER_ROOM_ROOM_DISSOLUTION://房间被解散
                tips = L10N.Localize("您无法进入,房间已被解散!");
                break;
            //战绩相关	
            case AlertType.ALERT_GET_BATTLE_RECORD_NOT_EXIST:
                tips = L10N.Localize("您暂时没有对局流水信息!");
                break;
	        case AlertType.ALERT_ENTER_BEGIN_GAME_GOLD:
                tips = L10N.Localize(string.Format("无法开局，开局需要{0}麻豆!", StringManager.Instance.GetgoldShowStr(notify.extInt)));
                break;
			case AlertType.ALERT_ENTER_BEGIN_GAME_ROOMCARD:
                tips = L10N.Localize(string.Format("无法开局，开局需要{0}钻石!", notify.extInt));
                break;
			case AlertType.ALERT_ENTER_ROOM_QUIT_ERROR:
                tips = L10N.Localize("无法退出房间!");
                break;
		case AlertType.ALERT_NEIM_GROUP_ERROR_GROUP_NAME_EXISTE:
                tips = L10N.Localize("群名字已存在!");
                break;

        }
	
        // Any non-empty tip is shown for 2 seconds.
        if (tips != string.Empty)
        {
            MessageBox.Prompt(tips, 2f);
        }
    }
}
