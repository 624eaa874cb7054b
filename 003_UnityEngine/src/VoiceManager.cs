using System;

/// <summary>
/// The room voice channel of the table. SetAppInfo names the user after the hall answer; GetVoice
/// joins and leaves the room's channel and opens the mic and speaker, over the platform's
/// IRealTimeVoice.
/// </summary>
public class VoiceManager
{
    public static readonly VoiceManager Instance = new VoiceManager();

    /// <summary>
    /// Called with the member id when a room is joined. A plain field, not an event, because
    /// PlayerHandler passes its current value to JoinRoom.
    /// </summary>
    public Action<int> JoinRoomCompleteEvent;

    /// <summary>
    /// Called with the SDK result code when joining a room fails.
    /// </summary>
    public Action<int> JoinRoomFailedEvent;

    private readonly VoiceWrapper voice = new VoiceWrapper();

    public VoiceWrapper GetVoice
    {
        get { return voice; }
    }

    public void SetAppInfo(string uid)
    {
        voice.UserId = uid;
    }
}
