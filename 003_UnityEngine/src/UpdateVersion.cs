/*
 * Update prompt screen. InitUI starts a coroutine that reads the download URL from the server's
 * JSON. The update button opens that URL and the skip button starts the game. Setting
 * isForceUpdate hides the skip button and centres the update button. Awake looks up the button and
 * notes transforms by path, which replaces any values assigned in the Inspector.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UpdateVersion : UIBase
{
    public Text title;
    public Transform releaseNotes;
    public Transform updateButton;
    public Transform skipButton;

    private bool isForce;

    private string updateURL = string.Empty;
    public bool isForceUpdate
    {
        set
        {
            isForce = value;
            skipButton.SetActive(!isForce);
            var buttonPosition = updateButton.transform.localPosition;
            // When the update is forced, x becomes 0 so the lone button sits at the parent's
            // horizontal origin. Otherwise it keeps its position.
            buttonPosition.x = isForce ? 0 : buttonPosition.x;
            updateButton.transform.localPosition = buttonPosition;
        }
    }

    void Awake()
    {
        updateButton = transform.Find("Panel/UpdateButton");
        skipButton = transform.Find("Panel/SkipButton");
        releaseNotes = transform.Find("Panel/bg/Scroll/Content/Text");
    }

    protected override void OnAddListener()
    {
        updateButton.GetOrAdd<uEventListener>().PointerClicked += UpdateButtonClicked;
        skipButton.GetOrAdd<uEventListener>().PointerClicked += SkipButtonClicked;
    }

    protected override void OnRemoveListener()
    {
        updateButton.GetOrAdd<uEventListener>().PointerClicked -= UpdateButtonClicked;
        skipButton.GetOrAdd<uEventListener>().PointerClicked -= SkipButtonClicked;
    }

    void SkipButtonClicked(PointerEventData obj)
    {
        GameManager.Instance.Start();
    }

    void UpdateButtonClicked(PointerEventData obj)
    {
        // Opens updateURL, which stays empty until FetchUpdateUrl has stored the "url" field.
        Application.OpenURL(updateURL);
    }

    protected override void InitUI()
    {
        base.InitUI();
        StartCoroutine(FetchUpdateUrl());
    }

    IEnumerator FetchUpdateUrl()
    {
        // Appending the current time makes each request URL unique, so a cached response is not
        // reused.
        using (WWW update = new WWW(RequestServerInfo.SERVER_UPDATE_URL + "?t=" + System.DateTime.Now))
        {
            yield return update;
            if (update.isDone && string.IsNullOrEmpty(update.error))
            {
                try
                {
                    var responseText = update.text;
                    System.Diagnostics.Debug.Print(responseText);
                    var jsonData = SimpleJSON.JSON.Parse(responseText);
                    updateURL = jsonData["url"];
                }
                catch (System.Exception e)
                {
                    // 为了应对就服务器返回空字符串的情形
                    Application.Quit();
                }
            }
            else
            {
                // 为了应对没网络的情形
                Application.Quit();
            }
        }
    }
}
