/*
 * Loading panel that animates a waiting message with one to three trailing dots. InitUI records a
 * start time and schedules ShowText every repeatRate seconds by name, Update adds up the elapsed
 * time, and ShowText derives the dot count from it. LoadScene passes the scene name and finish
 * callback to StreamingSceneManager.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class LoadingProgress : UIBase
{
    private Transform loadingText;
    private float startTime;
    private float currentTime;

    public float repeatRate = 0.4f;

    int textPointCount = 1;

    public LoadingProgress()
    {
    }

    public override void OnAwake()
    {
        base.OnAwake();
        loadingText = transform.Find("Text");
    }

    protected override void InitUI()
    {
        base.InitUI();
        startTime = Time.time;
        currentTime = startTime;

        InvokeRepeating("ShowText", 0, repeatRate);
    }

    public void LoadScene(string name, Action<bool> onFinish)
    {
        StreamingSceneManager.LoadingScene(name, OnLoading, onFinish);
    }

    void OnLoading(float progress)
    {

    }

    public override void Update()
    {
        base.Update();
        currentTime += Time.deltaTime;
    }

    void ShowText()
    {
        // With repeatRate 0.4 and 0.9 s elapsed, 0.9/0.4 truncates to 2, and 2 % 3 + 1 gives 3
        // dots. At 1.3 s the quotient is 3, which wraps back to 1 dot.
        textPointCount = ((int)((currentTime - startTime) / repeatRate)) % 3 + 1;

        string text = StringManager.Instance.GetLoadongWaitStr();
        for (int i = 0; i < textPointCount; i++)
        {
            text += ".";
        }
        loadingText.SetText(text);
    }

    public override void OnEnable()
    {
        base.OnEnable();
    }

    public override void OnDisable()
    {
        base.OnDisable();
    }
}
