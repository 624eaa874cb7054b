/*
 * One row of the system message centre, covering friend requests, group invites and other notices.
 * SysMessageView stores the message, decides whether the row can be acted on, and fills in the
 * status label, the other party's id and a text chosen by message type. Accept and decline send
 * the matching IM SDK reply, then swap the buttons for a result label right away, without waiting
 * for the server. Rows that cannot be acted on are marked read through the SDK as they are shown.
 */
using UnityEngine;
using UnityEngine.UI;
using SimpleJSON;
using NIM;
using NIM.SysMessage;

public class SysMessageItemView : MonoBehaviour
{
    private Transform ResultText;
    private Transform SenderIdText;
    private Transform MessageText;
    private RawImage Image;
    private Button OKButton;
    private Button NOButton;
    /// <summary>
    /// Set by SysMessageView and read by both button handlers, so SysMessageView must run before
    /// any click.
    /// </summary>
    NIM.SysMessage.NIMSysMessageContent ContentInfo;

	// Use this for initialization
	void Awake () 
	{
        ResultText = transform.Find("ResultText");
        SenderIdText = transform.Find("SenderIdText");
        MessageText = transform.Find("MessageText");
        Image = transform.Find("Image").GetComponent<RawImage>();
        OKButton = transform.Find("OKButton").GetComponent<Button>();
        NOButton = transform.Find("NOButton").GetComponent<Button>();
	}
	
	void Start () 
	{
        // Listeners are added in Start and removed in OnDestroy, which keeps them tied to the
        // row's lifetime.
        OKButton.onClick.AddListener(OnClickOKButton);
        NOButton.onClick.AddListener(OnClickNOButton);
	}

    void OnDestroy()
    {
        OKButton.onClick.RemoveListener(OnClickOKButton);
        NOButton.onClick.RemoveListener(OnClickNOButton);
    }

    private void OnClickNOButton()
    {
        // Friend requests are answered by sender and message id, and group invites also pass
        // ReceiverId. Other types send nothing but still fall through to the UI change below.
        switch (ContentInfo.MsgType)
        {
            case NIMSysMsgType.kNIMSysMsgTypeFriendAdd:
                PlatformManager.Current.IMChatSDK.ReplySystemMessage(ContentInfo.SenderId,ContentInfo.Id,false);
                break;
            case NIMSysMsgType.kNIMSysMsgTypeTeamInvite:
                PlatformManager.Current.IMChatSDK.ReplyByInvite(ContentInfo.ReceiverId, ContentInfo.SenderId, ContentInfo.Id, false);
                break;
        }
        // The buttons are hidden and the decline label shown right away, whatever the server later
        // replies.
        OKButton.transform.SetActive(false);
        NOButton.transform.SetActive(false);
        ResultText.SetActive(true);
        ResultText.SetText("已拒绝");
    }

    void OnClickOKButton()
    {
        switch (ContentInfo.MsgType)
        {
            case NIMSysMsgType.kNIMSysMsgTypeFriendAdd:
                PlatformManager.Current.IMChatSDK.ReplySystemMessage(ContentInfo.SenderId, ContentInfo.Id, true);
                break;
            case NIMSysMsgType.kNIMSysMsgTypeTeamInvite:
                PlatformManager.Current.IMChatSDK.ReplyByInvite(ContentInfo.ReceiverId, ContentInfo.SenderId, ContentInfo.Id, true);
                break;
        }
        // Same local swap as decline, showing the accepted label.
        OKButton.transform.SetActive(false);
        NOButton.transform.SetActive(false);
        ResultText.SetActive(true);
        ResultText.SetText("已同意");
    }
    internal void SysMessageView(NIMSysMessageContent info)
    {
        ContentInfo = info;
        // The message body is parsed as JSON. A parse that returns null leaves accid empty, which
        // makes the row read as non actionable.
        var json = JSON.Parse(info.Message);
        string accid=string.Empty;
        if (json != null)
        {
            accid = json["accid"].Value;
        }
        // The result label is hidden only for status None; for example, a pending request with
        // status None shows just the buttons.
        ResultText.SetActive(info.Status == NIMSysMsgStatus.kNIMSysMsgStatusNone ? false : true);
        if (info.MsgType == NIMSysMsgType.kNIMSysMsgTypeFriendAdd || info.MsgType == NIMSysMsgType.kNIMSysMsgTypeTeamInvite)
        {
            // A row can be acted on only when accid is present and the local player did not send
            // it. Buttons then appear only while the status is None or Read, so a request already
            // passed or declined shows only its label.
            if (!string.IsNullOrEmpty(accid) && info.SenderId != GameManager.Instance.DataPool.localPlayerInfo.uid.ToString())
            {
                OKButton.transform.SetActive(info.Status == NIMSysMsgStatus.kNIMSysMsgStatusNone || info.Status == NIMSysMsgStatus.kNIMSysMsgStatusRead);
                NOButton.transform.SetActive(info.Status == NIMSysMsgStatus.kNIMSysMsgStatusNone || info.Status == NIMSysMsgStatus.kNIMSysMsgStatusRead);
            }
            else
            {
                // Rows that cannot be acted on are marked Read in the SDK, so the next query
                // reports them as read.
                PlatformManager.Current.IMChatSDK.SetMsgStatus(info.Id, (int)NIMSysMsgStatus.kNIMSysMsgStatusRead);
                OKButton.transform.SetActive(false);
                NOButton.transform.SetActive(false);
            }
        }
        else
        {
            PlatformManager.Current.IMChatSDK.SetMsgStatus(info.Id, (int)NIMSysMsgStatus.kNIMSysMsgStatusRead);
            OKButton.transform.SetActive(false);
            NOButton.transform.SetActive(false);
        }
        switch (info.Status)
        {
            case NIMSysMsgStatus.kNIMSysMsgStatusDecline:
                ResultText.SetText("已拒绝");
                break;
            case NIMSysMsgStatus.kNIMSysMsgStatusDeleted:
                ResultText.SetText("已删除");
                break;
            case NIMSysMsgStatus.kNIMSysMsgStatusInvalid:
                ResultText.SetText("已失效");
                break;
            case NIMSysMsgStatus.kNIMSysMsgStatusNone:
                ResultText.SetText("未读");
                break;
            case NIMSysMsgStatus.kNIMSysMsgStatusPass:
                ResultText.SetText("已同意");
                break;
            case NIMSysMsgStatus.kNIMSysMsgStatusRead:
                ResultText.SetText("已读");
                break;
        }
        // Shows the other party: the receiver when the local player sent the message, otherwise
        // the sender.
        if (info.SenderId == GameManager.Instance.DataPool.localPlayerInfo.uid.ToString())
        {
            SenderIdText.SetText(info.ReceiverId);
        }
        else
        {
            SenderIdText.SetText(info.SenderId);
        }
        switch (info.MsgType)
        {
            case NIMSysMsgType.kNIMSysMsgTypeCustomP2PMsg:
                MessageText.SetText(string.Empty);
                break;
            case NIMSysMsgType.kNIMSysMsgTypeCustomTeamMsg:
                MessageText.SetText(string.Empty);
                break;
            case NIMSysMsgType.kNIMSysMsgTypeFriendAdd:
                // Reuses the actionability check: an incoming request gets the request text, while
                // anything else, such as the local player's own request or one without accid, gets
                // the accepted text.
                if (!string.IsNullOrEmpty(accid) && info.SenderId != GameManager.Instance.DataPool.localPlayerInfo.uid.ToString())
                {
                    MessageText.SetText("申请加你为好友");
                }
                else
                {
                    MessageText.SetText("同意了你的好友请求");
                }
                break;
            case NIMSysMsgType.kNIMSysMsgTypeFriendDel:
                MessageText.SetText("删除好友");
                break;
            case NIMSysMsgType.kNIMSysMsgTypeTeamApply:
                MessageText.SetText("申请加入群");
                break;
            case NIMSysMsgType.kNIMSysMsgTypeTeamInvite:
                MessageText.SetText("邀请了你加入群");
                break;
            case NIMSysMsgType.kNIMSysMsgTypeTeamInviteReject:
                MessageText.SetText("拒绝了你的入群邀请");
                break;
            case NIMSysMsgType.kNIMSysMsgTypeTeamReject:
                MessageText.SetText("拒绝了你的入群申请");
                break;
            case NIMSysMsgType.kNIMSysMsgTypeUnknown:
                MessageText.SetText(string.Empty);
                break;
        }
    }
}
