/*
 * Fills one chat row for a text message, in a direct chat or a group chat. Awake looks up the
 * child transforms, so it must have run before SetFriendInfo or SetGroupInfo is called. For the
 * local player the avatar comes straight from the data pool. For anyone else the name card is
 * fetched asynchronously, first through GetUserNameCard and then, if that yields nothing, through
 * QueryUserNameCardOnline, and the result is applied later on the main thread. The body is shown
 * as plain text or, for group messages that carry a server extension, as an instantiated room info
 * item.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using NIM.User;
using NIM;
using NIM.Nos;
using NIM.Team;

public class ChatMsgInfo : MonoBehaviour
{
    Transform NameText;
    RawImage IconImage;
    Transform InfoText;
    Transform ChatMsgBg;
    /// <summary>
    /// thisMsg is written only by SetFriendInfo and GroupMsg only by SetGroupInfo, and each method
    /// reads back its own field.
    /// </summary>
    NIMIMMessage thisMsg;
    NIMIMMessage GroupMsg;
    string thisFlag;

    private void Awake()
    {
        NameText = transform.Find("NameText");
        IconImage = transform.Find("IconImage").GetComponent<RawImage>();

        InfoText = transform.Find("ChatMsgBg/InfoText");
        ChatMsgBg = transform.Find("ChatMsgBg");
        // The sender name starts hidden. The Set methods turn it on only for messages from another
        // account or for group notifications.
        NameText.SetActive(false);
        
    }
    private void OnDestroy()
    {
        Destroy(this.gameObject);
    }

    void Start()
    {
    }
    /// <summary>
    /// 设置好友信息
    /// </summary>
    public void SetFriendInfo(NIMIMMessage msg,string flag = "")
    {
        thisMsg=msg;
          
        // Messages from the local account need no lookup: the name stays hidden and the portrait
        // URL is read from the local player info.
        if(msg.SenderID==GameManager.Instance.DataPool.GetPlayerNimAccid())
        {
            NameText.SetActive(false);
            var url = GameManager.Instance.DataPool.localPlayerInfo.portrait;
                UIHelper.GetHttpImg(url, 0, ref IconImage);
        }
        else
        {
            NameText.SetActive(true);
            List<string> accountIds= new List<string>();
            accountIds.Add(msg.SenderID);  
            // The callback fires later, so the text body set at the end of this method appears
            // before the name and avatar arrive. If the card list is null or empty, a second
            // lookup through QueryUserNameCardOnline is made. If that also returns nothing, the
            // row keeps its existing name and icon.
            UserAPI.GetUserNameCard(accountIds,(NIM.User.UserNameCard[] list)=>
            {
                if(list==null||list.Length==0)
                {
                    List<string> onlineIds= new List<string>();
                    onlineIds.Add(msg.SenderID);  
                    NIM.User.UserAPI.QueryUserNameCardOnline(onlineIds, (NIM.User.UserNameCard[] cards) =>
                    {
                        if (cards != null && cards.Length > 0)
                            {
                                // Only the first card is used, since exactly one account id was
                                // requested. The UI change is queued so that it runs on Unity's
                                // main thread and not inside the SDK callback.
                                Loom.QueueOnMainThread(()=>
                                {
                                NameText.SetText(cards[0].NickName);
                                UIHelper.GetHttpImg(cards[0].IconUrl, 0, ref IconImage);
                           
                                });
                                
                            } 
                    });
                       

                }
                else
                {
                    Loom.QueueOnMainThread(()=>
                    {
                        NameText.SetText(list[0].NickName);
                        UIHelper.GetHttpImg(list[0].IconUrl, 0, ref IconImage);
                    
                    });
                
                }
               
            });
            
        }
        
        // The cast throws InvalidCastException unless the message is a NIMTextMessage, so only
        // text messages may be passed here.
        InfoText.GetComponent<TextWidthCheck>().SetText(((NIMTextMessage)thisMsg).TextContent);
        
    }
    /// <summary>
    /// 设置群文本信息
    /// </summary>
    public void SetGroupInfo(NIMIMMessage msg, string gid, string flag = "")
    {
        GroupMsg = msg;
        thisFlag=flag;
        // A team notification turns the whole row into a one-line NameText notice and returns
        // early, so the avatar and body are never set. The cast requires that every
        // notification-typed message passed here is a NIMTeamNotificationMessage.
        if (msg.MessageType==NIMMessageType.kNIMMessageTypeNotification)
        {
            NameText.SetActive(true);
            var notificationId = ((NIMTeamNotificationMessage)msg).NotifyMsgData.NotificationId;
            
            // Only the invite-accept and leave ids write text. Any other notification id leaves
            // NameText active with whatever text it already had.
            switch(notificationId)
            {
                   case NIMNotificationType.kNIMNotificationIdTeamInviteAccept:
                    NameText.SetText("玩家："+msg.SenderNickname+"加入了该群");
                    break;
                   case NIMNotificationType.kNIMNotificationIdTeamLeave:
                    NameText.SetText("玩家："+msg.SenderNickname+"退出了该群");
                    break;
            }
            return;
            
        }
        var url = string.Empty;
        if (msg.SenderID==GameManager.Instance.DataPool.GetPlayerNimAccid())
        {
            NameText.SetActive(false);
            url = GameManager.Instance.DataPool.localPlayerInfo.portrait;
            UIHelper.GetHttpImg(url, 0, ref IconImage);
        }
        else
        {
             NameText.SetActive(true);
            List<string> accountIds= new List<string>();
            accountIds.Add(msg.SenderID);  
            // Uses the same two-step name card lookup as SetFriendInfo, with results applied on
            // the main thread.
            UserAPI.GetUserNameCard(accountIds,(NIM.User.UserNameCard[] list)=>
            {
                if(list==null||list.Length==0)
                {
                    List<string> onlineIds= new List<string>();
                    onlineIds.Add(msg.SenderID);  
                    NIM.User.UserAPI.QueryUserNameCardOnline(onlineIds, (NIM.User.UserNameCard[] usrList) =>
                    {
                        if (usrList != null && usrList.Length > 0)
                            {
                                Loom.QueueOnMainThread(()=>
                                {
                                NameText.SetText(usrList[0].NickName);
                                UIHelper.GetHttpImg(usrList[0].IconUrl, 0, ref IconImage);
                          
                                });
                              
                            } 
                    });

                }
                else
                {
                    Loom.QueueOnMainThread(()=>
                    {
                         NameText.SetText(list[0].NickName);
                        UIHelper.GetHttpImg(list[0].IconUrl, 0, ref IconImage);
                    
                    });
                   
                }
               
            });
        }
        // A non-empty server extension replaces the text: InfoText is hidden, and a RoomInfoItem
        // prefab is loaded, parented under the bubble and built from the extension string.
        // Otherwise the message must be a NIMTextMessage, or the cast throws.
        if (!string.IsNullOrEmpty(GroupMsg.ServerExtension))
        {
            InfoText.SetActive(false);
            GameObject roomInfoItem = Instantiate(ResourceMgr.Load<GameObject>("HHMJ/RoomInfoItem"));
            roomInfoItem.transform.SetParent(ChatMsgBg);
            roomInfoItem.GetOrAdd<RoomInfoItemUI>().CreateRoomObj(GroupMsg.ServerExtension);

        }
        else
        {
            InfoText.GetComponent<TextWidthCheck>().SetText(((NIMTextMessage)GroupMsg).TextContent);
        }
    }

    void Update()
    {
    }
}
