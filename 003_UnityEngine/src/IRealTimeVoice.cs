using System;

/// <summary>
/// Real-time voice SDK of a platform. Each callback gets the SDK's result code, 0 for success.
/// </summary>
public interface IRealTimeVoice
{
    void Init(uint appid, Action<int> callBack);
    void JoinRoom(string roomId, Action<int> callBack);
    void QuitRoom();
    void OpenMic(Action<int> callBack);
    void CloseMic(Action<int> callBack);
    void OpenSpeeker();
    void CloseSpeeker();
}
