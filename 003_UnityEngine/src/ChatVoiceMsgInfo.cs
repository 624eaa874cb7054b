/*
 * Fills one chat row for a voice message and plays its audio when the row is clicked.
 * SetFriendInfo stores the message in thisMsg and SetGroupInfo stores it in GroupMsg. Both resolve
 * the sender's name and avatar through two asynchronous name card lookups applied on the main
 * thread, and both size the bubble from the audio duration. OnPointerClick plays the clip from
 * LocalFilePath when that file exists. Otherwise it downloads the clip from the attachment's
 * remote URL, and NosDownloadResult starts playback once the download succeeds.
 */
using DG.Tweening;
using NIM;
using NIM.User;
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
/// <summary>
/// 聊天界面消息信息 
/// </summary>
public class ChatVoiceMsgInfo : MonoBehaviour, IPointerClickHandler
{
    /// <summary>
    /// The event is static, so its handlers are shared by every row instance.
    /// </summary>
    public static event Action Event_OFF_VOICE = null;

    Transform NameText;
    RawImage IconImage;
    Transform VoiceChatMsgBg;
    NIMIMMessage thisMsg;

    NIMIMMessage GroupMsg;
    Transform TimeText;
    string thisFlag;
    Transform fallImage;
    Transform UnreadImage;
    bool isbendi = false;
    /// <summary>
    /// Looks up the child transforms that the Set methods and the click handler rely on. It also
    /// shows a 0" placeholder duration and hides fallImage and UnreadImage until a message is set.
    /// </summary>
    private void Awake()
    {
        UnreadImage = transform.Find("VoiceChatMsgBg/UnreadImage");
        fallImage = transform.Find("VoiceChatMsgBg/fallImage");
        NameText = transform.Find("NameText");
        IconImage = transform.Find("IconImage").GetComponent<RawImage>();
        VoiceChatMsgBg = transform.Find("VoiceChatMsgBg");
        TimeText = transform.Find("VoiceChatMsgBg/TimeText");
        TimeText.SetText("0\"");

        NameText.SetActive(true);
        fallImage.SetActive(false);
        UnreadImage.SetActive(false);
    }
    private void OnDestroy()
    {
        Destroy(this.gameObject);
    }
    void OffMYState(string fielpath)
    {

    }
    void ShowMYState(string fielpath)
    {

    }
    void Start()
    {
    }

    /// <summary>
    /// Unlike the text row, this method does not switch NameText on for other senders. It stays
    /// active from Awake, and only the local player's own messages hide it.
    /// </summary>
    public void SetFriendInfo(NIMIMMessage msg, bool _isbendi = true)
    {
        thisMsg = msg;
        isbendi = _isbendi;
        if (msg.SenderID==GameManager.Instance.DataPool.GetPlayerNimAccid())
        {
            NameText.SetActive(false);
            var url = GameManager.Instance.DataPool.localPlayerInfo.portrait;
            UIHelper.GetHttpImg(url, 0, ref IconImage);
        }
        else
        {
            List<string> accountIds = new List<string>();
            accountIds.Add(msg.SenderID);
            // If GetUserNameCard returns null or an empty array, QueryUserNameCardOnline is tried.
            // If that is empty too, the callback returns and the row keeps its current name and
            // icon.
            UserAPI.GetUserNameCard(accountIds, (list) =>
            {
                if (list == null || list.Length == 0)
                {
                    List<string> onlineIds= new List<string>();
                    onlineIds.Add(msg.SenderID);
                    NIM.User.UserAPI.QueryUserNameCardOnline(onlineIds, (cards) =>
                    {
                        if (cards == null || cards.Length == 0)
                            return;
                        // The card fields are applied through Loom.QueueOnMainThread so that the
                        // UI is touched on the main thread.
                        Loom.QueueOnMainThread(()=>
                        {
                         NameText.SetText(cards[0].NickName);
                            UIHelper.GetHttpImg(cards[0].IconUrl, 0, ref IconImage);
                        Debug.Log("rect[0].IconUrl +:`````````````` " + cards[0].IconUrl+"rect.NickName"+ cards[0].NickName);

                        });
                        
                    });

                }
                else
                {
                    Loom.QueueOnMainThread(()=>
                    {
                    NameText.SetText(list[0].NickName);
                        UIHelper.GetHttpImg(list[0].IconUrl, 0, ref IconImage);
                        Debug.Log("list[0].IconUrl +:`````````````` " + list[0].IconUrl + "list.NickName" + list[0].NickName);

                    });
                    

                }

            });

        }

        // Duration is treated as milliseconds and divided with integer division. The bubble is 150
        // wide plus 5 per whole second, and always 70 high: 4500 gives 4 seconds and a width of
        // 150 + 20 = 170. A clip under one second gives a width of 150, but the label shows 1"
        // because seconds is clamped to at least 1. For non-audio messages the label stays at 0".
        if (thisMsg.MessageType == NIMMessageType.kNIMMessageTypeAudio)
        {
            VoiceChatMsgBg.GetComponent<RectTransform>().sizeDelta = new Vector2(150+ ((NIMAudioMessage)msg).AudioAttachment.Duration/1000*5, 70);
            Debug.Log("VoiceChatMsgBg.sizeDelta"+ 150 + ((NIMAudioMessage)msg).AudioAttachment.Duration / 1000 * 5+"+"+70);

            int seconds = ((NIMAudioMessage)msg).AudioAttachment.Duration / 1000 > 0 ? ((NIMAudioMessage)msg).AudioAttachment.Duration / 1000 : 1;

            TimeText.SetText(seconds.ToString() + "\"");
        }
    }
    /// <summary>
    /// 设置群 语音消息信息
    /// </summary>
    public void SetGroupInfo(NIMIMMessage msg, string gid, string flag = "",bool _isbendi=true)
    {
        GroupMsg = msg;
        thisFlag = flag;
        isbendi = _isbendi;
        var url = string.Empty;
        if (msg.SenderID==GameManager.Instance.DataPool.GetPlayerNimAccid())
        {
            NameText.SetActive(false);
            url = GameManager.Instance.DataPool.localPlayerInfo.portrait;
            UIHelper.GetHttpImg(url, 0, ref IconImage);
        }
        else
        {
            List<string> accountIds = new List<string>();
            accountIds.Add(msg.SenderID);
            UserAPI.GetUserNameCard(accountIds, (list) =>
            {

                if (list == null || list.Length == 0)
                {
                    List<string> onlineIds= new List<string>();
                    onlineIds.Add(msg.SenderID);
                    NIM.User.UserAPI.QueryUserNameCardOnline(onlineIds, (cards) =>
                    {
                        if (cards == null || cards.Length == 0)
                            return;
                        Loom.QueueOnMainThread(()=>
                        {
                         NameText.SetText(cards[0].NickName);
                            UIHelper.GetHttpImg(cards[0].IconUrl, 0, ref IconImage);
                        Debug.Log("rect[0].IconUrl +:`````````````` " + cards[0].IconUrl+"rect.NickName"+ cards[0].NickName);

                        });
                        
                    });

                }
                else
                {
                    Loom.QueueOnMainThread(()=>
                    {
                    NameText.SetText(list[0].NickName);
                        UIHelper.GetHttpImg(list[0].IconUrl, 0, ref IconImage);
                        Debug.Log("list[0].IconUrl +:`````````````` " + list[0].IconUrl + "list.NickName" + list[0].NickName);

                });
          
                   

                }

            });

        }

        // Uses the same width and label rule as SetFriendInfo: for example, 2300 ms gives a width
        // of 160 and a label of 2".
        if (msg.MessageType == NIMMessageType.kNIMMessageTypeAudio)
        {
            VoiceChatMsgBg.GetComponent<RectTransform>().sizeDelta = new Vector2(150 + ((NIMAudioMessage)msg).AudioAttachment.Duration / 1000 * 5, 70);
            int seconds = ((NIMAudioMessage)msg).AudioAttachment.Duration / 1000 > 0 ? ((NIMAudioMessage)msg).AudioAttachment.Duration / 1000 : 1;
            TimeText.SetText(seconds.ToString() + "\"");

            if (msg.MsgLogStatus == NIM.Messagelog.NIMMsgLogStatus.kNIMMsgLogStatusUnread)
            {
                IconImage.transform.SetActive(true);
            }
        }

    }

    /// <summary>
    /// thisMsg is checked first, so if both Set methods were called on one row, the friend message
    /// is the one that plays. Non-audio messages, and rows where neither field is set, do nothing
    /// on click.
    /// </summary>
    public void OnPointerClick(PointerEventData eventData)
    {
        if (thisMsg != null)
        {
            if (thisMsg.MessageType == NIMMessageType.kNIMMessageTypeAudio)
            {
                // A local file plays at once through the platform IM SDK. Otherwise the clip is
                // fetched from the attachment's RemoteUrl, and playback starts only in
                // NosDownloadResult.
                if (File.Exists(thisMsg.LocalFilePath))
                {
                    PlatformManager.Current.IMChatSDK.RecordStartPlayRequest(thisMsg.LocalFilePath);
                }
                else
                {
                    Loom.QueueOnMainThread(()=>
                    {
                        // The download request is queued on the main thread. NosDownloadResult and
                        // NosProgressResult are passed as its completion and progress callbacks.
                        NIM.Nos.NosAPI.Download(((NIMAudioMessage)thisMsg).AudioAttachment.RemoteUrl, NosDownloadResult, NosProgressResult, null);
                    });
                    
                }

            }
        }
        else if (GroupMsg != null)
        {
            if (GroupMsg.MessageType == NIMMessageType.kNIMMessageTypeAudio)
            {
                if (File.Exists(GroupMsg.LocalFilePath))
                {
                    PlatformManager.Current.IMChatSDK.RecordStartPlayRequest(GroupMsg.LocalFilePath);
                }
                else
                {
                    Loom.QueueOnMainThread(() =>
                    {
                        NIM.Nos.NosAPI.Download(((NIMAudioMessage)GroupMsg).AudioAttachment.RemoteUrl, NosDownloadResult, NosProgressResult, null);
                    });
                 
                }
            }
        }

    }
    private void NosProgressResult(NIM.Nos.ProgressData prgData)
    {
        Loom.QueueOnMainThread(()=>
        {

        });
    }
    /// <summary>
    /// Plays the downloaded file only when rescode equals kNIMResSuccess. Any other code ends the
    /// click without sound and without any message to the user.
    /// </summary>
    private void NosDownloadResult(int rescode, string filePath, string callId, string resId)
    {
        if (rescode == (int)ResponseCode.kNIMResSuccess)
        {
            PlatformManager.Current.IMChatSDK.RecordStartPlayRequest(filePath);
        }
    }
}
