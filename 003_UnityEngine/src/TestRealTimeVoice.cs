/*
 * Implements IRealTimeVoice without doing any voice work. Every state property reports false.
 * Init, JoinRoom, OpenMic and CloseMic call their callback at once with 0 whenever it is non-null.
 * The remaining methods do nothing, so callers see every operation finish immediately.
 */
using System;
using UnityEngine;

public class TestRealTimeVoice : IRealTimeVoice
{
    public bool isInit { get { return false; } }

    public bool isOpenMic { get { return false; } }

    public bool isOpenSpeeker { get { return false; } }

    public void AddListener()
    {
    }

    public void CloseMic(Action<int> callBack)
    {
        if (callBack != null)
        {
            callBack(0);
        }
    }

    public void CloseSpeeker()
    {
    }

    /// <summary>
    /// appid is ignored.
    /// </summary>
    public void Init(uint appid, Action<int> callBack)
    {
        if (callBack != null)
        {
            callBack(0);
        }
    }

    public void JoinRoom(string _roomId, Action<int> callBack)
    {
        if (callBack != null)
        {
            callBack(0);
        }
    }

    public void OpenMic(Action<int> callBack)
    {
        if (callBack != null)
        {
            callBack(0);
        }
    }

    public void OpenSpeeker()
    {
    }

    public void pause()
    {
    }

    public void QuitRoom()
    {
    }

    public void RemoveListener()
    {
    }

    public void resume()
    {
    }
}
