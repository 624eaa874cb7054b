/*
 * Scrolls the current WorldState's system messages across a masked strip, one at a time, like a
 * ticker. Show creates a single instance, kept in the static thisui, and starts with the first
 * message. Each message is placed at startPoint's x, measured, and tweened left; when it finishes,
 * the next one starts. After the last message the UI destroys itself and clears thisui, so a later
 * Show can create it again.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SystemTipsUI : UIBase
{
    private Transform SystemMessageText;
    private Transform TitleText;
    private int messageIndex;
    private WorldState curState;
    private Transform startPoint;


    static SystemTipsUI thisui;
    public override void OnAwake()
    {
        // The cast assumes the state machine's current state is a WorldState; any other state
        // throws InvalidCastException here.
        curState = (WorldState)GameManager.Instance.currentState;
        SystemMessageText = transform.Find("maskImage/SystemMessageText");
        startPoint = transform.Find("maskImage/startPoint");
        TitleText = transform.Find("TitleText");
    }

    public override ChildType ChildType
    {
        get
        {
            return ChildType.Retain;
        }  
    }
    protected override void InitUI()
    {
        messageIndex = 0;
    }

    protected override void OnAddListener()
    {

    }

    protected override void OnRemoveListener()
    {

    }



    internal static void Show()
    {
        if (thisui == null)
        {
            GUIManager.Instance.ShowChildUI<SystemTipsUI>("SystemTipsUI", (ui) =>
            {
                thisui = ui;
                ui.ShowTheSystemMessage();
            });
        }
    }

    internal static void Close()
    {
        if (thisui != null)
        {
            thisui.ColoseUI();
        }
    }
    void ShowTheSystemMessage()
    {
        if (messageIndex < curState.SystemMessageList.Count)
        {
            SystemMessageText.SetText(curState.SystemMessageList[messageIndex]);
            SystemMessageText.GetComponent<RectTransform>().localPosition = new Vector3(startPoint.localPosition.x, 0);
            StartCoroutine("ShowInfo");
        }
        else
        {
            ColoseUI();
        }        
    }

    void ColoseUI()
    {
        Destroy(this.gameObject);
        thisui = null;
    }
    void OnDestroy()
    {
        Destroy(this.gameObject);
    }
    IEnumerator ShowInfo()
    {
        yield return new WaitForSeconds(0.5f);
        float T = SystemMessageText.GetComponent<RectTransform>().offsetMin.x;

        Font font = Resources.Load<Font>("font/HYQiHei-80S");
        int fontsize = 28;
        string text = SystemMessageText.GetComponent<Text>().text;


        // Glyphs must be requested at size 28 before GetCharacterInfo, which otherwise has no
        // glyph data for these characters.
        font.RequestCharactersInTexture(text, fontsize);

        float width = 0;
        for (int i = 0; i < text.Length; i++)
        {
            CharacterInfo info;
            font.GetCharacterInfo(text[i], out info, fontsize);

            width += info.advance;
        }

        // Tweens at constant speed to local x = -width over width / 28 seconds; for example, a
        // text 280 units wide moves for 10 s. On completion, messageIndex advances and
        // ShowTheSystemMessage runs again.
        SystemMessageText.DOLocalMoveX(-width, width / fontsize).SetEase(Ease.Linear).OnComplete(() => 
        {
            messageIndex++;
            ShowTheSystemMessage();
        });

        
    }
}
