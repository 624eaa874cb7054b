using UnityEngine;
using UnityEngine.UI;

public class TempVoiceShow : MonoBehaviour {
	private RawImage IconImage;
    Transform TimeText;
    float timeSpend;
    int hour;
    int minute;
    int second;
    int millisecond;
   
    bool startToTime;

	void Awake ()
	{
		IconImage =transform.Find ("IconImage").GetComponent<RawImage> ();
        TimeText = transform.Find("FileChatMsgBg/TimeText");
    }

    void Start()
    {
        timeSpend = 0f;
    }

    /// <summary>
    /// Resets the elapsed time so each recording counts from zero, and loads the local player's
    /// portrait.
    /// </summary>
    public void StartToTime()
    {
		UIHelper.GetHttpImg (GameManager.Instance.DataPool.localPlayerInfo.portrait, GameManager.Instance.DataPool.localPlayerInfo.uid, ref IconImage);
        startToTime = true;
        timeSpend = 0f;
    }
    public void StopToTime()
    {
        startToTime = false;
    }



    /// <summary>
    /// Elapsed time is split into hours, minutes and seconds, e.g. 125.4 s gives 0 h, 2 min, 5 s
    /// and 400 ms. Only the elapsed whole seconds are shown, followed by two quote marks.
    /// </summary>
    private void Update()
    {
        if (startToTime)
        {          
            timeSpend += Time.deltaTime;
            hour = (int)timeSpend / 3600;
            minute = ((int)timeSpend - hour * 3600) / 60;
            second = (int)timeSpend - hour * 3600 - minute * 60;
            millisecond = (int)((timeSpend - (int)timeSpend) * 1000);
            UpdateTimeText(string.Format("{0}''", minute * 60 + second));
        
            if (timeSpend >= 60)
            {
                startToTime = false;
            }
        }
    }
    void UpdateTimeText(string timeString)
    {
        TimeText.SetText(timeString);
    }
}
