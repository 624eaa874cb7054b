using System;
using UnityEngine;

/// <summary>
/// The voice room of VoiceManager: remembers whether a room is joined and forwards to the current
/// platform's IRealTimeVoice. Quitting, or any call without a platform, is harmless.
/// </summary>
public class VoiceWrapper
{
    /// <summary>
    /// The user set by VoiceManager.SetAppInfo; a room cannot be joined before it is set.
    /// </summary>
    public string UserId;

    private string roomId;

    private static IRealTimeVoice Sdk
    {
        get { return PlatformManager.Current != null ? PlatformManager.Current.RealTimeVoice : null; }
    }

    public bool GetIsjoinedRoom()
    {
        return roomId != null;
    }

    /// <summary>
    /// Leaves the room joined before, then joins this one. onComplete gets the user id as member
    /// id, onFailed the result code (-1 when no user or platform is set).
    /// </summary>
    public void JoinRoom(string roomId, Action<int> onComplete, Action<int> onFailed)
    {
        QuitRoom();
        IRealTimeVoice sdk = Sdk;
        int memberId;
        if (sdk == null || !int.TryParse(UserId, out memberId))
        {
            if (onFailed != null) onFailed(-1);
            return;
        }
        sdk.JoinRoom(roomId, (int result) =>
        {
            if (result == 0)
            {
                this.roomId = roomId;
                if (onComplete != null) onComplete(memberId);
            }
            else
            {
                Debug.Log("voice join room " + roomId + " failed: " + result);
                if (onFailed != null) onFailed(result);
            }
        });
    }

    public void QuitRoom()
    {
        if (roomId == null) return;
        roomId = null;
        IRealTimeVoice sdk = Sdk;
        if (sdk != null) sdk.QuitRoom();
    }

    public void OpenMic()
    {
        IRealTimeVoice sdk = Sdk;
        if (sdk != null && roomId != null) sdk.OpenMic(null);
    }

    public void CloseMic()
    {
        IRealTimeVoice sdk = Sdk;
        if (sdk != null && roomId != null) sdk.CloseMic(null);
    }

    public void OpenSpeeker()
    {
        IRealTimeVoice sdk = Sdk;
        if (sdk != null && roomId != null) sdk.OpenSpeeker();
    }

    public void CloseSpeeker()
    {
        IRealTimeVoice sdk = Sdk;
        if (sdk != null && roomId != null) sdk.CloseSpeeker();
    }
}
