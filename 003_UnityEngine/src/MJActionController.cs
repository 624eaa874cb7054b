/*
 * Animates one seated mahjong player's character and moves the tile objects that go with its
 * actions. Start subscribes to static action, draw and settlement events, and each handler ignores
 * events for seats other than dir. doShowHandAction creates the needed tiles and starts the
 * matching Animator state. Update then polls that state each frame, so that at fixed normalized
 * times the hand is moved, tiles are reparented and discards or melds are laid out. Once a played
 * state has run through and its tween has completed, updateHandPoint restores the hand and reports
 * the action done to PlayActionQueueManager. For non-zero seats it then runs the tile-sort
 * animation that folds in the pending drawn tile. State shared across these calls is curVo,
 * tweener, the isPlayAnimation and isTweenerComplete flags, randomIndex and otherPlayerMahjong.
 */
using UnityEngine;
using DG.Tweening;
using System.Collections.Generic;
using Network.Message;
using System.Runtime;
using System;

/// <summary>
/// One instance drives one seat; dir is compared with roomState.getTruePoint results, and seat 0
/// skips every branch that edits the hidden hand tiles in otherPlayerHandCardsDic.
/// </summary>
public class MJActionController : MonoBehaviour
{
    //动画帧，修改某一个动画时，第0层动画无需覆盖，直接覆盖第1层动画内容即可

    public AnimationClip[] animations;
    /// <summary>
    /// Local target of the tile slid during the sort animation; SetPlayCheckCard sets it and resets
    /// it to zero when the sort ends. ShowHandAction reads its x when it cuts a sort short.
    /// </summary>
    public Vector3 checkCardPoseTargetPt = Vector3.zero;

    /// <summary>
    /// SecondState中角色主GameObject
    /// </summary>
    private Transform parentPoint;

    /// <summary>
    /// Found at "CATRigcard/mahjongP" in Awake; new kong groups start under it before ShowMahjong
    /// moves them to parentPoint.
    /// </summary>
    private Transform MahjongPoint;

    /// <summary>
    /// Action动作Tweener对动作补间动画,用于特殊控制麻将牌位置
    /// </summary>
    private Tweener tweener;

    /// <summary>
    /// 动画控制器
    /// </summary>
    private Animator animator;

    /// <summary>
    /// Action now playing. Update returns at once while it is null, and resetPoint clears it unless
    /// called with onlyPosition.
    /// </summary>
    private PlayHnadVo curVo;
    /// <summary>
    /// Cast once in Awake from GameManager's current state and used to map uids to seat indices.
    /// </summary>
    private MJRoomState roomState;

    /// <summary>
    /// Holds only a loaded prefab reference after Awake. doShowHandAction replaces it with the
    /// instantiated win or played tile, which SecondMove later reparents to the discard point.
    /// </summary>
    private GameObject mahjongObj;
    /// <summary>
    /// 其他人的临时麻将对象
    /// </summary>
    private GameObject otherPlayerMahjong;
    /// <summary>
    /// 启用另外一张新牌的位置
    /// </summary>
    private Vector3 newMahjongBasePoint;

    /// <summary>
    /// 玩家手牌信息
    /// </summary>
    private Dictionary<int, List<GameObject>> otherHandCards;

    /// <summary>
    /// 打掉的麻将的随机索引
    /// </summary>
    private int randomIndex;

    /// <summary>
    /// 玩家手牌集合
    /// </summary>
    private List<GameObject> holdCardsList;
    //当前玩家的语音播报对象
    private GameObject playerSoundObj;
    //性别
    private int sex;
    //用于记录区分多个动画
    private bool isPlayAnimation;
    //Tween是否完成

    private bool isTweenerComplete;
    //开局骰子委托
    public static Action DICE_ACTION;
    //是否正在齐牌
    private bool _isCheckCardPose;
    //齐牌过程中，拿取执行特效的目标对象
    public Transform checkCardPoseTargetTrans;
    //碰杠创建的对象
    private GameObject meldGroup;

    //当前玩家的方位
    public int dir;

    void Awake()
    {
        holdCardsList = new List<GameObject>();
        // Only loaded here, not instantiated; a win or play action overwrites this reference
        // before it is used as a scene tile.
        mahjongObj = ResourceMgr.Load(MJGamePath.MahjongPath + "11") as GameObject;
        parentPoint = transform.Find("Character001");
        MahjongPoint = transform.Find("CATRigcard/mahjongP");
        // A direct cast, so it throws InvalidCastException if the current state is not an
        // MJRoomState.
        roomState = (MJRoomState)GameManager.Instance.currentState;

    }
    void Start()
    {
        animator = GetComponent<Animator>();
        // The subscriptions go through type names, so they are static events that every seat's
        // controller receives; each handler filters by dir.
        MJActionManager.PLAY_ACTION += ShowHandAction;
        MJMainSceneManager.EVENT_OTHERPLAYER_GET_CARD += ShowOtherPlayerGetMahjong;
        MJSettlementAction.Event += GameOver;
        // Init must run after the Animator is fetched above, since it calls CrossFade on it.
        Init();
    }

    void OnDestroy()
    {
        // Removing the handlers here stops the static events from calling back into a destroyed
        // controller.
        MJActionManager.PLAY_ACTION -= ShowHandAction;
        MJMainSceneManager.EVENT_OTHERPLAYER_GET_CARD -= ShowOtherPlayerGetMahjong;
        MJSettlementAction.Event -= GameOver;
    }
    /// <summary>
    /// 初始化
    /// </summary>
    public void Init()
    {
        // Each clip is requested by name with zero transition time, so the clip names must match
        // state names in the Animator controller.
        for (int i = 0; i < animations.Length; i++)
        {
            animator.CrossFade(animations[i].name, 0);
        }
    }

    /// <summary>
    /// 执行当前动作
    /// </summary>
    /// <param name="obj"></param>
    public void ShowHandAction(PlayHnadVo obj)
    {
        // Every controller gets this event, and only the seat that owns the acting uid goes on.
        if (dir != roomState.getTruePoint(obj.actionID))
        {
            return;
        }
        // A sort animation is mid-way. Its tween is killed without completing, so the nested
        // OnComplete chain never runs and its cleanup is done here instead. The target tile is
        // snapped to the target x at height 0.2, and the hand is restored without clearing curVo.
        if (_isCheckCardPose)
        {
            Debug.Log(dir + ":ShowHandAction：正在齐牌==========================");
            if (tweener != null)
            {
                tweener.Kill(false);
                tweener = null;
            }
            try
            {
                if (checkCardPoseTargetTrans != null)
                {
                    checkCardPoseTargetTrans.position = new Vector3(checkCardPoseTargetPt.x, 0.2f, checkCardPoseTargetTrans.position.z);
                }
                resetPoint(true);
                SetPlayCheckCard(false, Vector3.zero);
            }
            catch (Exception e)
            {
                Debug.Log("Error************************************");
                // Logs and rethrows, so the new action is not started if the cleanup fails.
                throw e;
            }
        }
        else
        {
            if (tweener != null)
            {
                // Kill(true) completes the tween first, so its OnComplete runs and the previous
                // action's tile placement and completion flag are finished before the new action
                // starts.
                tweener.Kill(true);
                tweener = null;
            }
        }
        doShowHandAction(obj);
    }
    /// <summary>
    /// 执行当前动作
    /// </summary>
    /// <param name="obj"></param>
    private void doShowHandAction(PlayHnadVo obj)
    {
        Debug.Log(gameObject.transform.parent.name + " ShowHandAction:" + obj.Name + "=====================" + obj.actionID);

        // Resetting both flags re-arms the one-shot timing checks in Update for the new action.
        curVo = obj;
        //根据该对象的某个属性判断：是否要使用第二动画
        isPlayAnimation = false;
        isTweenerComplete = false;

        //播放语音
        PlaySound(curVo);
        //执行胡牌Action
        if (curVo.Name == "win")
        {
            // When another seat wins by Hu, QiangGangHu or DiHu, one tile leaves that player's
            // hidden hand. That is the pending drawn tile if there is one, otherwise a random hand
            // tile.
            if (dir != 0 && ((curVo.answer.activity == (int)MJActivityType.Hu) ||
                 (curVo.answer.activity == (int)MJActivityType.QiangGangHu) ||
                 (curVo.answer.activity == (int)MJActivityType.DiHu)))
            {
                if (otherPlayerMahjong != null)
                {
                    // The field is not cleared here, but Unity's == reports the destroyed object
                    // as null once destruction finishes at the end of the frame.
                    Destroy(otherPlayerMahjong.gameObject);
                }
                else
                {
                    otherHandCards = MonoSingleton<MJMainSceneManager>.Instance.otherPlayerHandCardsDic;
                    // The int overload of Random.Range excludes its max, so with 13 hand tiles the
                    // index falls in 0 to 11. The last tile is never chosen, and a single tile
                    // gives index 0.
                    randomIndex = UnityEngine.Random.Range(0, otherHandCards[dir].Count - 1);
                    Destroy(otherHandCards[dir][randomIndex].gameObject);
                    // Remove takes out the first matching reference, and each tile is a separate
                    // object, so exactly the destroyed entry leaves the list.
                    otherHandCards[dir].Remove(otherHandCards[dir][randomIndex]);
                }


            }
            // A TianHu by another seat also removes a tile, but only when the winner and the card
            // player map to the same seat.
            if (dir != 0 && (curVo.answer.activity == (int)MJActivityType.TianHu)
                && roomState.getTruePoint(obj.answer.uid) == roomState.getTruePoint(obj.answer.cardPlayerUid))
            {
                if (otherPlayerMahjong != null)
                {
                    Destroy(otherPlayerMahjong.gameObject);
                }
                else
                {
                    otherHandCards = MonoSingleton<MJMainSceneManager>.Instance.otherPlayerHandCardsDic;
                    randomIndex = UnityEngine.Random.Range(0, otherHandCards[dir].Count - 1);
                    Destroy(otherHandCards[dir][randomIndex].gameObject);
                    otherHandCards[dir].Remove(otherHandCards[dir][randomIndex]);
                }
            }
            //胡牌
            Transform hupairPpoint = MonoSingleton<MJMainSceneManager>.Instance.hupaiPointList[dir];
            // The resource name is the card color as an int followed by the count, so color 2 with
            // count 5 gives "25". CreateMahjongObj prefixes MJGamePath.MahjongPath.
            string path = (int)curVo.answer.card.cardColor + string.Empty + curVo.answer.card.count;
            mahjongObj = CreateMahjongObj(path, curVo);
            mahjongObj.transform.parent = hupairPpoint;
            mahjongObj.transform.localPosition = curVo.info.winTargetV;
            // The tile sits at the seat's win point at winTargetV, rotated 180 degrees about Z.
            mahjongObj.transform.localRotation = Quaternion.Euler(0, 0, 180);
            SenceObjectManager.Instance.hupaiPointNumDic[dir]++;
            #region 胡牌半透明
            // If this seat's player uid is in uidList, the win tile is drawn at 0.6 alpha. Reading
            // .material gives the renderer its own material instance, so only this tile changes.
            if (curVo.answer.uidList != null && curVo.answer.uidList.Count > 0)
            {
                if (curVo.answer.uidList.Contains(roomState.GetplayerUidByDir(dir)))
                {
                    Material mat = mahjongObj.transform.GetComponent<MeshRenderer>().material;
                    Color col = mat.color;
                    col.a = 0.6f;
                    mahjongObj.transform.GetComponent<MeshRenderer>().material.color = col;
                }
            }
            #endregion
            // Both flags are set now because a win has no mid-animation step, so Update finishes
            // the action when the "win" state reaches normalizedTime 1.
            isPlayAnimation = true;
            isTweenerComplete = true;
        }
        //执行出牌
        if (curVo.Name == "playCards2step" || curVo.Name == "playCards1step")
        {
            string path = (int)curVo.answer.card.cardColor + string.Empty + curVo.answer.card.count;
            Debug.Log("执行出牌操作 + dir:" + path);
            mahjongObj = CreateMahjongObj(path, curVo);
            // The placement under MahjongPoint is replaced a few lines below, where the tile goes
            // under parentPoint; it reaches the discard area only in SecondMove.
            mahjongObj.transform.parent = MahjongPoint;
            mahjongObj.transform.localPosition = Vector3.zero;
            mahjongObj.transform.localRotation = Quaternion.Euler(180, 0, 0);
            mahjongObj.transform.localScale = Vector3.one;
            // The tile joins the seat's discard list now, so SortDisCard in SecondMove already
            // counts it when it lays out the grid.
            SenceObjectManager.Instance.discardDic[dir].Add(mahjongObj);
            // Other seats show hidden tiles, so a random one is destroyed to stand for the played
            // card; seat 0 keeps its hand here.
            if (dir != 0)
            {
                otherHandCards = MonoSingleton<MJMainSceneManager>.Instance.otherPlayerHandCardsDic;
                randomIndex = UnityEngine.Random.Range(0, otherHandCards[dir].Count - 1);
                Destroy(otherHandCards[dir][randomIndex].gameObject);
                otherHandCards[dir].Remove(otherHandCards[dir][randomIndex]);
            }

            if (mahjongObj != null)
            {

                // Parented to the character at local zero with rotation (-90,-90,0), so the tile
                // moves with the animation until SecondMove hands it to the discard point.
                mahjongObj.transform.parent = parentPoint.transform;
                mahjongObj.transform.localPosition = Vector3.zero;
                mahjongObj.transform.localRotation = Quaternion.Euler(-90, -90, 0);
            }
            // A generic out-card sound plays on top of the voice line chosen in PlaySound.
            AudioClip auclip = ResourceMgr.Load<AudioClip>(SoundPath.GetOutCardPath());
            AudioManager.GetIntance().PlayObj(auclip);


        }
        if (curVo.Name == "ponggang")
        {

            // The meld tiles are built before the animation starts, so SecondPengGangMove can move
            // meldGroup at the halfway point.
            ShowMahjong();
        }



        Debug.Log(gameObject.transform.parent + " animator.Play：" + curVo.Name);
        // The state is restarted from time 0 on layer 0 at 1.5x speed. Update(0) applies it at
        // once, so the next GetCurrentAnimatorStateInfo reports the new state rather than the
        // previous one.
        animator.Play(curVo.Name, 0, 0);
        animator.speed = 1.5f;
        animator.Update(0);

    }
    /// <summary>
    /// 播放操作方位或者自己的语音方法
    /// </summary>
    /// <param name="v"></param>
    private void PlaySound(PlayHnadVo v)
    {
        // An empty path means no voice. It stays empty when answer is null or when the activity
        // matches none of the cases below.
        string path = string.Empty;
        if (v.answer == null)
        {
            return;
        }
        // Self-drawn wins, discard wins, peng, the three kong types and a plain out-card each pick
        // a voice clip from SoundPath using this seat's Sex.
        switch ((MJActivityType)v.answer.activity)
        {
            case MJActivityType.ZiMo:
            case MJActivityType.GangShangHua:
            case MJActivityType.HaiDiLao:
            case MJActivityType.TianHu:
                path = SoundPath.GetZimoPath(Sex);
                break;
            case MJActivityType.Hu:
            case MJActivityType.GangShangPao:
            case MJActivityType.HaiDiPao:
            case MJActivityType.DiHu:
            case MJActivityType.QiangGangHu:
                path = SoundPath.GetGePath(Sex);
                break;
            case MJActivityType.Peng:
                path = SoundPath.GetPengPath(Sex);
                break;
            case MJActivityType.MingGang:
            case MJActivityType.AnGang:
            case MJActivityType.BaGang:
                path = SoundPath.GetGangPath(Sex);
                break;
            case MJActivityType.OutCard:
                // Reads curVo rather than v; doShowHandAction assigns curVo = obj before calling,
                // so both refer to the same action.
                path = SoundPath.GetOutCardPath(Sex, curVo.answer.card.cardColor, curVo.answer.card.count);

                break;

        }
        Debug.Log("播报语音：" + path);
        if (path != string.Empty)
        {
            AudioClip auclip = ResourceMgr.Load<AudioClip>(path);
            // The returned object is kept in playerSoundObj; the clip is loaded only when a path
            // was chosen.
            playerSoundObj = AudioManager.GetIntance().PlayObj(auclip);
        }
    }

    /// <summary>
    /// 比较牌（为适配排序提供依据）
    /// </summary>
    /// <param name="a"></param>
    /// <param name="b"></param>
    /// <returns></returns>
	public static int CompareByCondition(GameObject a, GameObject b)
    {
        // Orders null tiles after all non-null ones, then by cardColor, then by count. For example
        // color 1 count 9 sorts before color 2 count 1, because the colors differ. Non-null tiles
        // must carry a Mahjong component with non-null data.
        if (a == null)
        {
            if (b == null)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }
        if (b == null) return -1;
        var compareResult = a.GetComponent<Mahjong>().data.cardColor.CompareTo(b.GetComponent<Mahjong>().data.cardColor);
        if (compareResult == 0)
        {
            compareResult = a.GetComponent<Mahjong>().data.count.CompareTo(b.GetComponent<Mahjong>().data.count);
        }
        return compareResult;
    }
    //根据动画时间控制牌的出现和位置变化
    void Update()
    {
        // Nothing is polled until an action has been assigned and the Animator exists.
        if (animator == null || curVo == null)
            return;
        AnimatorStateInfo stateInfo = animator.GetCurrentAnimatorStateInfo(0);
        //根据轮询当前状态机的时间，进行特殊控制
        if (curVo.Name == "playCards2step") { SecondMove(stateInfo, true); }
        if (curVo.Name == "playCards1step") { SecondMove(stateInfo, false); }
        if (curVo.Name == "ponggang") { SecondPengGangMove(stateInfo); }
        if (curVo.Name == "start") { CheckDiceTime(stateInfo); }
        //只有定义过的动画进行轮询监听
        if (isPlayAnimation && stateInfo.IsName(curVo.Name) && isTweenerComplete && stateInfo.normalizedTime >= 1.0f)
        {
            Debug.Log("-------------------动画播放完毕 " + curVo.Name + ", DIR:" + dir + " ------------------------");
            updateHandPoint();
        }
    }


    /// <summary>
    /// 动画执行完毕通知下一个动画并还原玩家动画位置
    /// </summary>
    public void updateHandPoint()
    {
        // 还原齐牌手牌
        Debug.Log("updateHandPoint:" + gameObject.transform.parent.name);
        // The flags are cleared first and the name is copied, because resetPoint below sets curVo
        // to null.
        isPlayAnimation = false;
        isTweenerComplete = false;
        string currName = curVo.Name;
        resetPoint();
        // Other seats report the action done and then start the sort animation that merges the
        // pending drawn tile. "start" never reports here, since the dice step is signalled through
        // DICE_ACTION.
        if (currName != "start" && dir != 0)
        {
            Debug.Log("-------------------执行齐牌操作 , DIR:" + dir + " ------------------------");
            PlayActionQueueManager.Instance.isDoneAction(typeof(MJClientActivityAction));
            BegainToPlayCheckCard();
            return;
        }
        if (currName != "start")
        {
            // Seat 0 only reports the action done; it has no hidden-hand sort.
            PlayActionQueueManager.Instance.isDoneAction(typeof(MJClientActivityAction));
        }
    }
    
    /// <summary>
    /// 还原人物主角色的位置
    /// </summary>
    public void resetPoint(bool onlyPosition = false)
    {
        Debug.Log("IIIIIIIIIIIIIIIIIIIII执行还原位置操作, DIR:" + dir + " IIIIIIIIIIIIIIIIIIIII");
        // The shared hand object is put back under this seat's hand point at local zero, undoing
        // the moves made by SecondMove, SecondPengGangMove and the sort animation.
        GameObject handObj = MonoSingleton<MJMainSceneManager>.Instance.handDic[dir];
        handObj.transform.parent = MonoSingleton<MJMainSceneManager>.Instance.handPointList[dir].transform;
        handObj.transform.localPosition = Vector3.zero;
        // With onlyPosition true, curVo survives so Update keeps polling; ShowHandAction uses that
        // when it cuts a sort short.
        if (!onlyPosition)
            curVo = null;
        Debug.Log("IIIIIIIIIIIIIIIIIIIII执行还原位置操作结束, DIR:" + dir + " IIIIIIIIIIIIIIIIIIIII");

    }

    /// <summary>
    /// 监听开局骰子时间
    /// </summary>
    /// <param name="StateInfo"></param>
    private void CheckDiceTime(AnimatorStateInfo StateInfo)
    {
        // At 58% of the "start" state the dice callback fires once. Both flags are then set so the
        // normal completion check runs when the state ends.
        if (!isPlayAnimation && StateInfo.normalizedTime > 0.58f)
        {
            Debug.Log(gameObject.transform.parent.name + ": CheckDiceTime！！");

            isPlayAnimation = true;
        
            if (DICE_ACTION != null)
            {
                DICE_ACTION();
            }
            isTweenerComplete = true;
        }
    }

    /// <summary>
    /// 一局游戏结束
    /// </summary>
    private void GameOver(MJSettlementAction action)
    {

        // Other seats' tiles live under PointList[4 + dir], while seat 0 uses playerMjPoint. The
        // hand object is restored before that point's children are cleared.
        GameObject point = MonoSingleton<MJMainSceneManager>.Instance.PointList[4 + dir];
        GameObject handObj = MonoSingleton<MJMainSceneManager>.Instance.handDic[dir];

        if (dir == 0)
        {
            point = MonoSingleton<MJMainSceneManager>.Instance.playerMjPoint.gameObject;
        }
        handObj.transform.parent = MonoSingleton<MJMainSceneManager>.Instance.handPointList[dir].transform;
        handObj.transform.localPosition = Vector3.zero;
        point.transform.DestroyChildren();
        // The shown hand is rebuilt under PointList[4 + dir] for every seat, including seat 0.
        ShowOtherPlayerHandMahjong();
    }
   
    /// <summary>
    /// 结算时展示玩家手牌
    /// </summary>
    private void ShowOtherPlayerHandMahjong()
    {
        // The list is refilled from the settlement data. If several entries share this seat's uid
        // the last one wins, and no entry or an empty hand leaves nothing shown.
        holdCardsList.Clear();
        List<BattleDetailVo> battleList = roomState.MJSettlementInfo.battleDetailList;
        int uid = roomState.GetplayerUidByDir(dir);
        List<Network.Message.MJCardInfo> holdCardsMJlist = null;
        foreach (var item in battleList)
        {
            if (uid == item.uid)
            {
                holdCardsMJlist = item.cardDetailsInfo.holdsCardList;
            }
        }
        if (holdCardsMJlist == null || holdCardsMJlist.Count == 0)
        {
            return;
        }
        
        GameObject mahjongPoint = MonoSingleton<MJMainSceneManager>.Instance.PointList[4 + dir];
        for (int i = 0; i < holdCardsMJlist.Count; i++)
        {
            // The prefab path uses the same color-then-count form as CreateMahjongObj, and each
            // tile gets a Mahjong component with its card data so the sort can compare it.
            GameObject obj = ResourceMgr.Load(MJGamePath.MahjongPath + (int)holdCardsMJlist[i].cardColor + string.Empty + holdCardsMJlist[i].count) as GameObject;
            GameObject go = GameObject.Instantiate(obj);
            go.transform.gameObject.AddComponent<Mahjong>();
            go.transform.gameObject.GetComponent<Mahjong>().setInfo(holdCardsMJlist[i], false);
            go.transform.parent = mahjongPoint.transform;
            go.transform.localRotation = Quaternion.Euler(new Vector3(-90f, 180f, 0));
            go.transform.localScale = Vector3.one;
            holdCardsList.Add(go);
        }
        // Tiles are created at the point's origin and get their positions only in sort.
        sort(mahjongPoint);
    }

    /// <summary>
    /// 排序麻将
    /// </summary>
    /// <param name="mahjongPoint"></param>
    private void sort(GameObject mahjongPoint)
    {
        // The hand is sorted by color then count, then laid out left to right with an offset of
        // ((14 - Count) / 3) tile widths, using integer division. So 13 tiles get no offset, 8
        // tiles get 2 and 5 tiles get 3. Each tile then rotates to (-180,180,0) over 0.5 seconds.
        holdCardsList.Sort(CompareByCondition);
        float xSize = MonoSingleton<MJMainSceneManager>.Instance.xSize;
        for (int i = 0; i < holdCardsList.Count; i++)
        {
            holdCardsList[i].transform.localPosition = new Vector3(i * xSize + ((14 - holdCardsList.Count) / 3) * xSize, 0, 0);
            holdCardsList[i].transform.DOLocalRotate(new Vector3(-180, 180, 0), 0.5f);
        }
    }

    /// <summary>
    /// 有人出牌之后获取到了发牌
    /// </summary>
    /// <param name="uid"></param>
    public void ShowOtherPlayerGetMahjong(int uid)
    {
        // Only another seat with this controller's dir reacts; seat 0 draws are not shown here.
        int getDir = roomState.getTruePoint(uid);
        if (getDir != dir || getDir == 0)
        {
            return;
        }
        otherHandCards = MonoSingleton<MJMainSceneManager>.Instance.otherPlayerHandCardsDic;
        GameObject sitObj = MonoSingleton<MJMainSceneManager>.Instance.PointList[dir + 4];
        // A drawn tile still waiting beside the hand is copied into the hand list at its slot,
        // then the original is destroyed and the hand is re-laid out.
        if (otherPlayerMahjong != null)
        {
            GameObject holdObj = GameObject.Instantiate(otherPlayerMahjong.gameObject);
            holdObj.transform.parent = sitObj.transform;
            holdObj.transform.localPosition = newMahjongBasePoint;
            holdObj.transform.localRotation = Quaternion.Euler(-90f, 180f, 0);
            otherHandCards[dir].Add(holdObj);
            Destroy(otherPlayerMahjong);
            otherPlayerMahjong = null;
            sortOtherPlayerMahjong();
        }
        // The new drawn tile is a generic prefab copy on the seat's layer. It is placed one gap
        // past the hand, at Count * xSize + 0.2; with 13 tiles and xSize 1 that is x 13.2. That
        // spot is saved in newMahjongBasePoint for the later merge.
        GameObject obj = ResourceMgr.Load(MJGamePath.MahjongPath + "11") as GameObject;
        otherPlayerMahjong = GameObject.Instantiate(obj);
        otherPlayerMahjong.transform.parent = sitObj.transform;
        otherPlayerMahjong.layer = sitObj.layer;
        otherPlayerMahjong.transform.localScale = Vector3.one;
        float xSize = MonoSingleton<MJMainSceneManager>.Instance.xSize;
        newMahjongBasePoint = new Vector3(otherHandCards[dir].Count * xSize + 0.2f, 0f, 0f);
        otherPlayerMahjong.transform.localPosition = newMahjongBasePoint;
        otherPlayerMahjong.transform.localRotation = Quaternion.Euler(-90f, 180f, 0);
        // The draw event counts as a finished queued action.
        PlayActionQueueManager.Instance.isDoneAction(typeof(MJClientActivityAction));
    }

    /// <summary>
    /// 排序其他玩家手牌
    /// </summary>
    private void sortOtherPlayerMahjong()
    {
        if (otherHandCards == null)
        {
            return;
        }
        //删除对象
        List<GameObject> liveCards = new List<GameObject>();
        // Entries already destroyed compare equal to null in Unity and are dropped. The dictionary
        // then gets a new list, so an earlier reference to the old list will not see the change.
        for (int i = 0; i < otherHandCards[dir].Count; i++)
        {
            if (otherHandCards[dir][i] != null)
            {
                liveCards.Add(otherHandCards[dir][i]);
            }
        }
        otherHandCards[dir] = liveCards;
        // Survivors are packed from x 0 in steps of xSize, with scale reset to one.
        for (int i = 0; i < otherHandCards[dir].Count; i++)
        {
            otherHandCards[dir][i].transform.localPosition = new Vector3(i * MonoSingleton<MJMainSceneManager>.Instance.xSize, 0, 0);
            otherHandCards[dir][i].transform.localScale = Vector3.one;
        }
    }

    /// <summary>
    /// Read by PlaySound to pick the voice set; the value is stored as given.
    /// </summary>
    public int Sex
    {
        get { return sex; }
        set { sex = value; }
    }

    /// <summary>
    /// Turning it on needs a non-null targetTrans, since its name is logged. Turning it off clears
    /// both target fields so ShowHandAction stops treating the seat as mid-sort.
    /// </summary>
    private void SetPlayCheckCard(bool value, Vector3 targetPt, Transform targetTrans = null)
    {
        _isCheckCardPose = value;
        if (value)
        {
            Debug.Log(dir + ":===========设置棋牌对象：" + targetTrans.name);
        }
        if (value)
        {
            checkCardPoseTargetPt = targetPt;
            checkCardPoseTargetTrans = targetTrans;
        }
        else
        {
            checkCardPoseTargetPt = Vector3.zero;
            checkCardPoseTargetTrans = null;
        }
    }
    /// <summary>
    /// 开始执行齐牌动作
    /// </summary>
    public void BegainToPlayCheckCard()
    {
        // Runs only when a drawn tile is pending; otherwise other seats just get their hand packed
        // again.
        if (otherPlayerMahjong != null)
        {
            GameObject holdObj = GameObject.Instantiate(otherPlayerMahjong.gameObject);
            // The copy is added before sorting, so sortOtherPlayerMahjong places it at the end and
            // also drops destroyed tiles.
            otherHandCards[dir].Add(holdObj);
            GameObject sitObj = MonoSingleton<MJMainSceneManager>.Instance.PointList[dir + 4];
            holdObj.transform.parent = sitObj.transform;
            holdObj.transform.localRotation = Quaternion.Euler(-90f, 180f, 0);
            Destroy(otherPlayerMahjong);
            otherPlayerMahjong = null;
            //重新排序
            sortOtherPlayerMahjong();
            //最后一张牌移到手牌里面
            otherHandCards[dir][this.randomIndex].transform.localPosition = newMahjongBasePoint;
            //播放整理牌的动画
            animator.Play("sortOut", 0, 0);
            animator.speed = 1.5f;
            animator.Update(0);
            //麻将移到牌上

            GameObject handObj = MonoSingleton<MJMainSceneManager>.Instance.handDic[dir];
            // The hand object is attached to that tile, 0.4 in front on local z, so it follows the
            // three tweens below.
            handObj.transform.parent = otherHandCards[dir][this.randomIndex].transform;
            handObj.transform.localPosition = new Vector3(0f, 0f, -.4f);
            handObj.transform.localScale = Vector3.one;
            // Target x is the tile's packed slot and target y is twice ySize. With randomIndex 4,
            // xSize 0.5 and ySize 0.3 the tile lifts to y 0.6, slides to x 2.0 and drops to y 0.
            SetPlayCheckCard(true, new Vector3(this.randomIndex * MonoSingleton<MJMainSceneManager>.Instance.xSize,
                MonoSingleton<MJMainSceneManager>.Instance.ySize * 2, 0f), otherHandCards[dir][this.randomIndex].transform);
            tweener = otherHandCards[dir][this.randomIndex].transform.DOLocalMoveY(checkCardPoseTargetPt.y, .2f).
                OnComplete(() => {
                    // tweener is reassigned at each stage so ShowHandAction can kill whichever
                    // stage is running. The last stage clears the sort state and calls resetPoint,
                    // which also nulls curVo.
                    tweener = otherHandCards[dir][this.randomIndex].transform.DOLocalMoveX(checkCardPoseTargetPt.x, .2f)
                    .OnComplete(() =>
                    {
                        tweener = otherHandCards[dir][this.randomIndex].transform.DOLocalMoveY(0, .2f)
                        .OnComplete(() =>
                        {
                            tweener = null;
                            SetPlayCheckCard(false, Vector3.zero);
                            resetPoint();
                        });
                    });
                });
        }
        else
        {
            if (dir != 0)
            {
                sortOtherPlayerMahjong();
            }
        }
    }

    /// <summary>
    /// 根据当前动画状态移动、得牌方法
    /// </summary>
    /// <param name="StateInfo"></param>
    /// <param name="isSecond"></param>
    private void SecondMove(AnimatorStateInfo StateInfo, bool isSecond = false)
    {
        //监控当前播放状态时间，进行提前执行
        if (!isPlayAnimation && StateInfo.normalizedTime > 0.65f)
        {
            Debug.Log(gameObject.transform.parent.name + ": SecondMove！！");
            isPlayAnimation = true;
            animator.speed = 0;
            GameObject handObj = MonoSingleton<MJMainSceneManager>.Instance.handDic[dir];
            //移到出牌的位置
            if (isSecond)
            {
                if (tweener == null)
                {
                    // Two-step play: the hand moves to playCardTargetV over 0.1 seconds before the
                    // tile drops into the discard area.
                    tweener = handObj.transform.DOLocalMove(curVo.info.playCardTargetV, .1f).
                    OnComplete(() =>
                    {
                        Transform discardPoint = MonoSingleton<MJMainSceneManager>.Instance.discardPointList[dir];
                        if (mahjongObj != null)
                        {
                            // Reparenting keeps the tile's world position, so SortDisCard must run
                            // afterwards to give it its grid slot.
                            mahjongObj.transform.parent = discardPoint;
                        }
                        animator.speed = 1.5f;
                        SortDisCard();
                        MonoSingleton<MJMainSceneManager>.Instance.SetCardTipsInfo(true, curVo.info.playCardTargetV, discardPoint);

                        tweener.Kill(true);
                        tweener = null;
                        isTweenerComplete = true;

                    });
                }
            }
            else
            {
                // One-step play: the tile goes straight to the discard area with no hand move, and
                // the tip is shown only when a tile exists.
                Transform discardPoint = MonoSingleton<MJMainSceneManager>.Instance.discardPointList[dir];
                if (mahjongObj != null)
                {
                    mahjongObj.transform.parent = discardPoint;
                    MonoSingleton<MJMainSceneManager>.Instance.SetCardTipsInfo(true, curVo.info.playCardTargetV, discardPoint);
                }
                animator.speed = 1.5f;
                SortDisCard();
                isTweenerComplete = true;
            }
        }
    }
    /// <summary>
    /// 根据碰杠动画当前状态移动方法
    /// </summary>
    /// <param name="StateInfo"></param>
    private void SecondPengGangMove(AnimatorStateInfo StateInfo)
    {
        // At 50% of the meld state, once, the hand moves to pengGangTargetV over 0.2 seconds, and
        // a kong group built by ShowMahjong is moved to this seat's region point.
        if (!isPlayAnimation && StateInfo.normalizedTime > 0.5f)
        {
            Debug.Log(gameObject.transform.parent.name + ": SecondPengGangMove！！");
            Debug.Log("**********************进入动画");
            isPlayAnimation = true;
            GameObject handObj = MonoSingleton<MJMainSceneManager>.Instance.handDic[dir];
            Debug.Log("******************************point:" + handObj);
            Transform regionPoint = MonoSingleton<MJMainSceneManager>.Instance.regionPointList[dir];
            Debug.Log("******************************regionPoint:" + regionPoint);
            if (tweener == null)
            {

                // The animator is frozen only when a new tween starts, and speed is restored to
                // 1.5 in its OnComplete.
                animator.speed = 0;
                tweener = handObj.transform.DOLocalMove(curVo.info.pengGangTargetV, .2f).
                    OnComplete(() =>
                    {
                        Debug.Log("**********************执行完成");
                        if (meldGroup != null)
                        {
                            meldGroup.transform.SetParent(regionPoint);
                            meldGroup.transform.localRotation = Quaternion.Euler(0, 0, 0);
                            meldGroup.transform.localScale = Vector3.one;
                            // The group is placed at the target's x in the region, with y and z at
                            // zero.
                            meldGroup.transform.localPosition = new Vector3(curVo.info.pengGangTargetV.x, 0, 0);
                            if (curVo.info.pengGangTargetV.x == 0)
                            {
                                Debug.Log("******************************目标点为0，方位:" + dir);
                            }
                        }
                        else
                        {
                            Debug.Log("******************************GO为空:" + dir);
                        }
                        animator.speed = 1.5f;
                        Debug.Log("******************************tweener Kill:" + true);
                        tweener.Kill(true);
                        Debug.Log("******************************tweener Null");
                        tweener = null;
                        isTweenerComplete = true;

                    });
            }
        }
    }

    /// <summary>
    /// 排序弃牌
    /// </summary>
    public void SortDisCard()
    {
        if (SenceObjectManager.Instance.discardDic == null)
        {
            return;
        }
        // Discards fill rows of six: the column is i % 6 along x and the row is i / 6 along
        // negative z. Tile 13 lands at (xSize, 0, -2 * zSize).
        List<GameObject> list = SenceObjectManager.Instance.discardDic[dir];
        for (int i = 0; i < list.Count; i++)
        {
            /*每六个换行排列*/
            list[i].transform.localPosition = new Vector3((i % 6) * MonoSingleton<MJMainSceneManager>.Instance.xSize, 0, -(i / 6) * MonoSingleton<MJMainSceneManager>.Instance.zSize);
        }
    }

    /// <summary>
    /// 创建麻将
    /// </summary>
    /// <param name="path"></param>
    /// <param name="vo"></param>
    /// <returns></returns>
    public GameObject CreateMahjongObj(string path, PlayHnadVo vo)
    {
        // The prefab comes from the path, but the Mahjong data comes from vo.answer.card, so
        // callers build the path from that same card. The new tile is then registered with
        // SenceObjectManager under the path string.
        GameObject cp = ResourceMgr.Load(MJGamePath.MahjongPath + path) as GameObject;
        GameObject go = GameObject.Instantiate(cp);
        go.transform.gameObject.AddComponent<Mahjong>();
        go.transform.gameObject.GetComponent<Mahjong>().setInfo(vo.answer.card, false);
        //填充场景中有效的Mahjong集合
        SenceObjectManager.Instance.AddSenceCardObjByStr(path, go);
        return go;
    }
    /// <summary>
    /// 整理MJ牌的集合
    /// </summary>
    public void SortRegionList()
    {
        if (SenceObjectManager.Instance.regionList == null)
        {
            return;
        }
        // Each region object takes the stored point with the same index, so posList must have at
        // least as many entries as list; null entries are skipped.
        List<GameObject> list = SenceObjectManager.Instance.regionList[dir];
        List<Vector3> posList = SenceObjectManager.Instance.regionPointList[dir];
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i] != null)
            {
                list[i].transform.localPosition = posList[i];
            }
        }
    }

    private void ShowMahjong()
    {
        PlayHnadVo vo = curVo;
        // Seat index of the acting player, used below to grow that seat's entry in
        // roomState.pengpaiPointList.
        int pointIndes = roomState.getTruePoint(vo.actionID);
        List<GameObject> gos = SenceObjectManager.Instance.regionList[dir];
        // A pending drawn tile on another seat is merged into the hand first, the same way
        // ShowOtherPlayerGetMahjong does.
        if (dir != 0 && otherPlayerMahjong != null)
        {

            GameObject holdObj = GameObject.Instantiate(otherPlayerMahjong.gameObject);
            holdObj.transform.parent = MonoSingleton<MJMainSceneManager>.Instance.PointList[dir + 4].transform;
            holdObj.transform.localPosition = newMahjongBasePoint;
            holdObj.transform.localRotation = Quaternion.Euler(-90f, 180f, 0);
            otherHandCards[dir].Add(holdObj);
            Destroy(otherPlayerMahjong);
            otherPlayerMahjong = null;
            //重新排序
            sortOtherPlayerMahjong();
        }
        //碰的情况
        if (vo.cardNum == 1)
        {
            meldGroup = null;
            foreach (var item in gos)
            {
                foreach (Transform CHILD in item.transform)
                {
                    //满足条件可以添加牌值
                    Mahjong mj = CHILD.GetComponent<Mahjong>();
                    if (mj == null)
                    {
                        continue;
                    }
                    Network.Message.MJCardInfo card = mj.data;
                    if (card == null)
                    {
                        continue;
                    }
                    if (card.cardColor == vo.answer.card.cardColor
                        && card.count == vo.answer.card.count
                        && CHILD.transform.GetComponent<Mahjong>().IsDirMJ)
                    {
                        //满足条件可以添加s
                        string path = (int)vo.answer.card.cardColor + string.Empty + vo.answer.card.count;
                        GameObject baGangObj = CreateMahjongObj(path, vo);
                        baGangObj.transform.parent = item.transform;
                        baGangObj.layer = item.gameObject.layer;
                        baGangObj.transform.gameObject.GetComponent<Mahjong>().IsBaGang = true;
                        float scaledWidth = baGangObj.GetComponent<MeshRenderer>().bounds.size.x;
                        scaledWidth = scaledWidth * .9f;
                        // The added tile is scaled to 0.9 and set one scaled tile width back along
                        // local z from the matched sideways tile, marked IsBaGang and rotated like
                        // it.
                        baGangObj.transform.localPosition = new Vector3(CHILD.localPosition.x, CHILD.localPosition.y, CHILD.localPosition.z - scaledWidth);
                        baGangObj.transform.localScale = new Vector3(.9f, .9f, .9f);
                        baGangObj.transform.localRotation = Quaternion.Euler(0, 90, 180);
                    }
                }
            }
        }
        else//杠的情况
        {
            // Otherwise a new group is built under MahjongPoint, and its target point is stored so
            // SortRegionList can find it by index.
            meldGroup = new GameObject();
            SenceObjectManager.Instance.regionPointList[dir].Add(vo.info.pengGangTargetV);
            meldGroup.transform.parent = MahjongPoint.transform;
            meldGroup.transform.localPosition = Vector3.zero;
            meldGroup.transform.localRotation = Quaternion.Euler(0, 0, 0);

            for (int i = 0; i < vo.cardNum; i++)
            {
                string path = (int)vo.answer.card.cardColor + string.Empty + vo.answer.card.count;
                GameObject goChild = CreateMahjongObj(path, vo);
                goChild.transform.parent = meldGroup.transform;
                goChild.transform.localPosition = Vector3.zero;
                // Bounds are read before the 0.9 scale is applied, so x and z are multiplied by
                // 0.9 to match the scaled tile.
                float x = goChild.GetComponent<MeshRenderer>().bounds.size.x;
                float z = goChild.GetComponent<MeshRenderer>().bounds.size.z;
                goChild.transform.localScale = new Vector3(.9f, .9f, .9f);
                x = x * .9f;
                z = z * .9f;
                int sidewaysIndex = -1;
                // The meld type picks which tile lies sideways: nomal has none, shangjia the last,
                // duijia index 1 and xiajia index 0.
                switch (vo.penggGangType)
                {
                    case PengGangEnum.nomal:  //普通
                        sidewaysIndex = -1;
                        break;
                    case PengGangEnum.shangjia:
                        sidewaysIndex = vo.cardNum - 1;
                        break;
                    case PengGangEnum.duijia:
                        sidewaysIndex = 1;
                        break;
                    case PengGangEnum.xiajia:
                        sidewaysIndex = 0;
                        break;
                }
                goChild.transform.gameObject.GetComponent<Mahjong>().IsDirMJ = false;
                // Tiles before the sideways one sit at i * x. Tiles after it shift by the extra z
                // - x. The sideways tile is centered in the wider slot and pushed (z - x) / 2
                // along z. With x 0.9, z 1.2 and three tiles with index 1, the x positions are 0,
                // 1.05 and 2.1.
                if (sidewaysIndex != -1)
                {
                    goChild.transform.localRotation = Quaternion.Euler(0, 180, 180);
                    if (i < sidewaysIndex)
                    {
                        goChild.transform.localPosition = new Vector3(i * x, 0f, 0f);
                    }
                    if (i > sidewaysIndex)
                    {
                        goChild.transform.localPosition = new Vector3(z - x + i * x, 0f, 0f);
                    }
                    if (i == sidewaysIndex)
                    {
                        ///isBaGang特殊方法检测的标识
                        goChild.transform.localRotation = Quaternion.Euler(0, 90, 180);
                        goChild.transform.gameObject.GetComponent<Mahjong>().IsDirMJ = true;
                        goChild.transform.localPosition = new Vector3(i * x + (z - x) / 2, 0f, (z - x) / 2);
                    }
                }

                else
                {
                    // With no sideways tile, all tiles use rotation (0,180,0) except the last,
                    // which uses (0,180,180).
                    goChild.transform.localPosition = new Vector3(i * x, 0f, 0f);
                    goChild.transform.localRotation = Quaternion.Euler(0, 180, 0);

                    if (i == vo.cardNum - 1)
                    {
                        goChild.transform.localRotation = Quaternion.Euler(0, 180, 180);
                        goChild.transform.localPosition = new Vector3(i * x, 0f, 0f);
                    }
                }
                // After the last tile, the seat's meld offset grows by that tile's x plus 1.5
                // widths; for three plain tiles with x 0.9 that is 1.8 + 1.35 = 3.15.
                if (i == vo.cardNum - 1)
                {
                    roomState.pengpaiPointList[pointIndes] = roomState.pengpaiPointList[pointIndes]
                        + goChild.transform.localPosition.x + x * 1.5f;
                }
            }
            SenceObjectManager.Instance.regionList[dir].Add(meldGroup);
        }
        if (meldGroup != null)
        {
            // The finished group is moved under the character so it travels with the animation
            // until SecondPengGangMove places it at the region point.
            meldGroup.transform.parent = this.parentPoint.transform;
            meldGroup.transform.localRotation = Quaternion.Euler(90, 0, 90);
            meldGroup.transform.localPosition = Vector3.zero;
            meldGroup.transform.localScale = Vector3.one;
        }
    }

    internal void SetDir(int _dir)
    {
        // Sets the seat index that every handler compares against; it needs to be set before the
        // first event arrives.
        this.dir = _dir;
    }
}
