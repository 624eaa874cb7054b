/*
 * Base state for game rooms, completed by subclasses with room info, round count, init and player
 * lookup; leaving any room ends the play-action queue and quits the voice room.
 */
using Network.Message;

public abstract class RoomState : State
{
    protected RoomState()
    {
    }

    public override void Enter(FiniteStateMachine stateMachine)
    {
    }

    public override void Exit(FiniteStateMachine stateMachine)
    {
        MonoSingleton<PlayActionQueueManager>.Instance.Over();
        VoiceManager.Instance.GetVoice.QuitRoom();
    }

    public abstract void SetRoomInfo(RemoteRoomInfo info);
    public abstract RemoteRoomInfo GetRoomInfo();

    public abstract void SetRoomJuNum();
	public abstract void OnRoomInit(EnterRoomAnswer answer);

    public abstract PlayerInfo GetPlayerInfo(int uid);
   
}
