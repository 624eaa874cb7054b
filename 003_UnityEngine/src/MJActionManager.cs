/*
 * Moves a per-seat marker object to a different anchor for each table action (start, discard,
 * meld, win) and then rebroadcasts the action. The handlers subscribed in Awake each map the
 * action's player id to a local seat index through the current room state's getTruePoint. Each
 * then takes that seat's object from handDic, reparents it under the matching seat anchor list and
 * resets its local position and scale. Only after the move does each handler raise PLAY_ACTION, so
 * other listeners react once the marker is in place.
 */
using UnityEngine;
//出牌动作控制
public class MJActionManager : MonoBehaviour {
    /// <summary>
    /// Raised after the marker has been moved; for the start action it carries a freshly built vo
    /// whose only set fields are Name and actionID.
    /// </summary>
    public static System.Action<PlayHnadVo> PLAY_ACTION;
    void Awake()
    {
        //监听动作
        MJMainSceneManager.EVENT_WIN_GAME += PlayWinGameAction;
        MJMainSceneManager.EVENT_OUT_CARD += PlayOutCardAction;
        MJMainSceneManager.EVENT_PENGGANG_CARD += PlayPengGangCardAction;
        MJMainSceneManager.START_GAME     += PlayStartGameAction;

    }
    /// <summary>
    /// The events are static, so without these removals the scene manager would keep calling
    /// handlers on this destroyed object.
    /// </summary>
    void OnDestroy()
    {
        MJMainSceneManager.EVENT_WIN_GAME -= PlayWinGameAction;
        MJMainSceneManager.EVENT_OUT_CARD -= PlayOutCardAction;
        MJMainSceneManager.EVENT_PENGGANG_CARD -= PlayPengGangCardAction;
        MJMainSceneManager.START_GAME     -= PlayStartGameAction;
    }
    //胡牌动作
    private void PlayWinGameAction(PlayHnadVo vo)
    {
        // The cast assumes the game is currently in a room state; any other current state throws
        // InvalidCastException here.
        MJRoomState state = (MJRoomState)GameManager.Instance.currentState;
        int pos = state.getTruePoint(vo.actionID);
        GameObject cardObj = MonoSingleton<MJMainSceneManager>.Instance.handDic[pos];
        var targetObj = MonoSingleton<MJMainSceneManager>.Instance.hupaiPointList[pos];
        GameObject parentObj = targetObj.gameObject;
        cardObj.transform.parent = parentObj.transform;
        cardObj.transform.localPosition = vo.info.winTargetV;
        cardObj.transform.localScale = Vector3.one;
        if (PLAY_ACTION != null)
            PLAY_ACTION(vo);
    }

    //碰杠动作
    private void PlayPengGangCardAction(PlayHnadVo vo)
    {
        MJRoomState state = (MJRoomState)GameManager.Instance.currentState;
        int pos = state.getTruePoint(vo.actionID);
        GameObject cardObj = MonoSingleton<MJMainSceneManager>.Instance.handDic[pos];
        Transform parentObj = MonoSingleton<MJMainSceneManager>.Instance.regionPointList[pos];

        var list = SenceObjectManager.Instance.regionList[pos];
        // For QiangGangHu the marker goes inside the meld in regionList whose tile matches the
        // answered card by both color and count; for any other activity it goes under the seat's
        // region anchor.
        if(vo.answer.activity == (int)MJActivityType.QiangGangHu)
        {
            foreach(var each in list)
            {
                foreach(Transform t in each.transform)
                {
                    Network.Message.MJCardInfo eachCardInfo = t.gameObject.GetComponent<Mahjong>().data;
                    if(eachCardInfo.cardColor == vo.answer.card.cardColor && eachCardInfo.count == vo.answer.card.count)
                    {
                        cardObj.transform.parent = each.transform;
                        // The marker now sits inside that meld's space, so the offset is relative
                        // to the meld.
                        cardObj.transform.localPosition = vo.info.middleV;
                        cardObj.transform.localScale = Vector3.one;
                        // break leaves only the inner tile loop, so later melds are still scanned
                        // and a later match would move the marker again; if nothing matches, the
                        // marker stays where it was and PLAY_ACTION still fires.
                        break;
                    }
                }
            }
        }else
        {
            cardObj.transform.parent = parentObj;
            cardObj.transform.localPosition = vo.info.middleV;
            cardObj.transform.localScale = Vector3.one;
        }
        
        if (PLAY_ACTION != null)
            PLAY_ACTION(vo);
    }

    // Use this for initialization
    void Start () {
      
    }
    public void PlayStartGameAction(int uid)
    {
        MJRoomState state = (MJRoomState)GameManager.Instance.currentState;
        int pos = state.getTruePoint(uid);
        GameObject cardObj = MonoSingleton<MJMainSceneManager>.Instance.handDic[pos];
        Transform parentObj = MonoSingleton<MJMainSceneManager>.Instance.actionDirectionPointList[pos];
        cardObj.transform.parent = parentObj;
        // A zero offset puts the marker exactly on the seat's direction anchor.
        cardObj.transform.localPosition = Vector3.zero;
        cardObj.transform.localScale = Vector3.one;
        
        PlayHnadVo vo=new PlayHnadVo();
        vo.Name="start"; vo.actionID = uid;
        if (PLAY_ACTION != null)
            PLAY_ACTION(vo);

    }
    //打出牌动作
    private void PlayOutCardAction(PlayHnadVo vo)
    {

        MJRoomState state = (MJRoomState)GameManager.Instance.currentState;
        int pos = state.getTruePoint(vo.actionID);
        GameObject cardObj = MonoSingleton<MJMainSceneManager>.Instance.handDic[pos];
        Transform parentObj = MonoSingleton<MJMainSceneManager>.Instance.discardPointList[pos];
        cardObj.transform.parent = parentObj;
        cardObj.transform.localPosition = vo.info.playCardMiddleV;
        cardObj.transform.localScale = Vector3.one;
        if (PLAY_ACTION != null)
            PLAY_ACTION(vo);
    }

    // Update is called once per frame
    void Update () {
	
	}
}
