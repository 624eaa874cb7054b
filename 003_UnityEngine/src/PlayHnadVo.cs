/*
 * Plain data holders. PlayHnadVo carries an action id, a set of positions, the peng/gang type, a
 * name, a card count that defaults to 1, and the server activity notify. PointInfo groups named
 * Vector3 positions: a base, two middle points and several target points.
 */
using Network.Message;
/// <summary>
/// 播放暗杠和明杠后需要的数值
/// </summary>
public class PlayHnadVo
{
    public int actionID;
    public PointInfo info;
    public PengGangEnum penggGangType;
    public string Name;
    public int cardNum = 1;
    public Network.Message.MJClientActivityNotify answer;
}
public class PointInfo
{
    public UnityEngine.Vector3 baseV;

    public UnityEngine.Vector3 playCardMiddleV;
    public UnityEngine.Vector3 middleV;
    public UnityEngine.Vector3 startGameTargetV;
    public UnityEngine.Vector3 playCardTargetV;
    public UnityEngine.Vector3 pengGangTargetV;
    public UnityEngine.Vector3 sortOutTargetV;
    public UnityEngine.Vector3 gameOverTargetV;
    public UnityEngine.Vector3 winTargetV;
}
