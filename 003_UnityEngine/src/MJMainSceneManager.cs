/*
 * Runs the 3D mahjong table for one room. It builds the 108-tile wall, animates the deal, lays out
 * the local hand and the other seats' face-down hands, and shows discards, melds, wins and scene
 * effects. Network actions arrive through static events subscribed in OnAddListener. Each handler
 * reads the shared MJRoomState, creates or moves GameObjects, and several of them then report to
 * PlayActionQueueManager that their action is finished. Seats are relative: 0 is the local player
 * and getTruePoint maps any uid to a seat from 0 to 3. The deal is a chain of repeating invokes,
 * DistributeMJ then DistributeMJOne then SortMahjong, driven by the counters times, dIndex and
 * startPoint, which ReStartGame and RefreshScenesInfo set before any tile is taken from the wall.
 */
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using Network.Message;
using UnityEngine;

/// <summary>
/// A scene singleton whose fields are shared by every handler below. Wall, hand and meld positions
/// all come from the child transforms looked up in Awake and from the tile sizes measured there.
/// </summary>
public class MJMainSceneManager : MonoSingleton<MJMainSceneManager> {
    /// <summary>
    /// Holds eight children. Indices 0–3 are the four wall rows and 4 + seat is the hand anchor for
    /// that seat. Seat 0's dealt tiles go under playerMjPoint instead of PointList[4].
    /// </summary>
    public List<GameObject> PointList;

    /// <summary>
    /// The prefab that new tiles are instantiated from. Several methods reassign it to a face
    /// prefab while building local tiles, so face-down tiles made afterwards for other seats come
    /// from whatever prefab was assigned last.
    /// </summary>
    private GameObject MahjongCard;

    /// <summary>
    /// Resting height of the wall rows before they rise. ClearGame drops the rows back to it, and
    /// ShowTheCardWall and RefreshScenesInfo lift them to -5.85.
    /// </summary>
    private float basePointY = -6.4f;
    /// <summary>
    /// Tile bounds measured once in Awake. They serve as the slot width (x), the stack height (y)
    /// and the row depth (z) in every layout formula here.
    /// </summary>
    public float xSize;
    public float ySize;
    public float zSize;

    /// <summary>
    /// Wall tiles keyed 0–107 in creation order. Taking a tile from the wall only deactivates
    /// mjList[(basePoint + offset) % 108], so the same objects are reused every round.
    /// </summary>
    public Dictionary<int, GameObject> mjList = new Dictionary<int, GameObject>();

    /// <summary>
    /// Running key while the wall is built. It restarts at 0 so that a rebuild overwrites the same
    /// keys.
    /// </summary>
    private int numIndex;

    /// <summary>
    /// The seat currently receiving dealt tiles. It steps down 3, 2, 1, 0 and wraps from 0 to 3
    /// after each round or single tile.
    /// </summary>
    private int startPoint;
    /// <summary>
    /// Number of four-tile dealing rounds done, from 0 to 12. MoMahjong and DistributeMJOne use
    /// times * 4 as the fixed part of the wall offset.
    /// </summary>
    private int times;

    /// <summary>
    /// Wall index where taking tiles begins, computed by GetBasePoint from the dealer seat and the
    /// dice total.
    /// </summary>
    private int basePoint;

    /// <summary>
    /// Local hand tiles in display order. A freshly drawn tile stays in currentGetMahjong until a
    /// discard or meld merges it in.
    /// </summary>
    public List<GameObject> mahjongObjList;

    /// <summary>
    /// Face-down hand tiles for seats 1–3. The seat-0 list is created but StackObj never adds to
    /// it.
    /// </summary>
    public Dictionary<int, List<GameObject>> otherPlayerHandCardsDic;

    /// <summary>
    /// Start and end rotations for local hand tiles. Dealt tiles tween from the first to the
    /// second, and tiles placed without animation take the second directly.
    /// </summary>
    private Vector3 rotaiondongDownV = new Vector3(0, 180, 0);
    private Vector3 rotaiondongUpV = new Vector3(-120, 180, 0);
    /// <summary>
    /// The dealer's relative seat. After the twelve rounds, the single-tile pass starts from here.
    /// </summary>
    private int currentDirection;

    /// <summary>
    /// Number of single tiles taken after the twelve rounds. Each draw increments it before reading
    /// the wall, so it also tracks the draw position.
    /// </summary>
    private int dIndex;

    private MJRoomState roomState;

    private Transform tableUpDown;
    public Transform playerMjPoint;

    /// <summary>
    /// Positions in mahjongObjList suggested for the card exchange, so they are only valid against
    /// the current sort order.
    /// </summary>
    private List<int> changeMahjongList;

    /// <summary>
    /// The four spots under CenterPoint where exchanged tiles are shown. Rotating CenterPoint
    /// carries them toward another seat.
    /// </summary>
    private List<Transform> changePointList;
    private Transform CenterPoint;

    public List<Transform> regionPointList;
    public List<Transform> hupaiPointList;
    public List<Transform> discardPointList;

    /// <summary>
    /// The tile just drawn by the local player. It sits one small gap to the right of the hand at
    /// newMahjongBasePoint and is not in mahjongObjList.
    /// </summary>
    public GameObject currentGetMahjong;

    public List<MJCardInfo> CheckMahjongObjList;

    /// <summary>
    /// True when the turn indicator points at seat 0.
    /// </summary>
    public bool isMyDirDoAction = false;
    /// <summary>
    /// Holds only the latest tween assigned. ReStartGame kills it with complete set, which jumps
    /// that tween to its end state.
    /// </summary>
    Tweener tweener = null;
    Tweener DirectionTweener = null;
    /// <summary>
    /// The four per-seat turn indicators. They are created fully transparent by DirectionObjInit
    /// and faded in one at a time.
    /// </summary>
    public List<GameObject> actionDirectionList;
    public List<Transform> actionDirectionPointList;
    Transform directionPoint;
    public List<Transform> senceEffectPointList;
    /// <summary>
    /// HU and guafeng effect instances keyed by seat. Each is created on first use, reused
    /// afterwards, and destroyed in ReStartGame.
    /// </summary>
    public Dictionary<int, GameObject> SenceHUEffect;
    public Dictionary<int, GameObject> SenceGuafengEffect;
    Transform outCardTip;

    public List<Transform> handPointList;
    public Dictionary<int, GameObject> handDic;

    /// <summary>
    /// Raised toward other components that animate the hands. Each raise is guarded by a null
    /// check, so no listener means no animation.
    /// </summary>
    public static Action<int> START_GAME;
    public static Action<int> EVENT_OTHERPLAYER_GET_CARD;
    public static Action<PlayHnadVo> EVENT_OUT_CARD;
    public static Action<PlayHnadVo> EVENT_PENGGANG_CARD;
    public static Action<PlayHnadVo> EVENT_WIN_GAME;

    /// <summary>
    /// Looks up children by fixed names, so every named child must exist. roomState is cast from
    /// GameManager's current state, which must already be an MJRoomState or the cast throws.
    /// </summary>
    protected override void Awake() {
        base.Awake();
        roomState = (MJRoomState) GameManager.Instance.currentState;
        this.transform.GetOrAdd<MJActionManager>();
        UnityEngine.GameObject.Find("PlayerCardCamera").GetOrAdd<CameraRaycast>();
        tableUpDown = this.transform.Find("tableUpDown");
        playerMjPoint = this.transform.Find("playerMjPoint");
        outCardTip = this.transform.Find("cardTips");

        PointList = new List<GameObject>();
        // point0 to point7 must all exist. A missing one makes Find return null and the following
        // gameObject access throws.
        for (int i = 0; i < 8; i++) {
            var mjTrans = this.transform.Find("point" + i);
            PointList.Add(mjTrans.gameObject);
        }

        // Loaded only to measure tile bounds. Later methods replace MahjongCard with face prefabs.
        MahjongCard = ResourceMgr.Load(MJGamePath.MahjongPath + "11") as GameObject;
        xSize = MahjongCard.GetComponent<MeshRenderer>().bounds.size.x;
        ySize = MahjongCard.GetComponent<MeshRenderer>().bounds.size.y;
        zSize = MahjongCard.GetComponent<MeshRenderer>().bounds.size.z;

        otherPlayerHandCardsDic = new Dictionary<int, List<GameObject>>();
        actionDirectionPointList = new List<Transform>();
        changePointList = new List<Transform>();
        regionPointList = new List<Transform>();
        hupaiPointList = new List<Transform>();
        discardPointList = new List<Transform>();
        senceEffectPointList = new List<Transform>();
        handPointList = new List<Transform>();
        // Index i in every per-seat list is the relative seat, matching the keys of
        // otherPlayerHandCardsDic.
        for (int i = 0; i < 4; i++) {
            actionDirectionPointList.Add(this.transform.Find("Direction/Direction" + i));
            otherPlayerHandCardsDic[i] = new List<GameObject>();

            changePointList.Add(this.transform.Find("CenterPoint/changePoint" + i));
            regionPointList.Add(this.transform.Find("region" + i));
            hupaiPointList.Add(this.transform.Find("hupai" + i));
            discardPointList.Add(this.transform.Find("discard" + i));
            senceEffectPointList.Add(this.transform.Find("senceEffectPoint" + i));
            handPointList.Add(this.transform.Find("handPoint" + i));
        }
        CenterPoint = this.transform.Find("CenterPoint");

        SenceHUEffect = new Dictionary<int, GameObject>();
        SenceGuafengEffect = new Dictionary<int, GameObject>();

        directionPoint = this.transform.Find("DirectionPoint");

        handDic = new Dictionary<int, GameObject>();
    }

    /// <summary>
    /// Builds the wall as soon as the singleton initialises. This reads MJLocalPlayer.direction, so
    /// the local player must already be known.
    /// </summary>
    protected override void OnInit() {
        SortCardWallByDir();
    }

    /// <summary>
    /// OnRemoveListener detaches exactly the same ten handlers. A handler added here must be
    /// removed there too, because static events would otherwise keep calling a destroyed instance.
    /// </summary>
    protected override void OnAddListener() {
        MJActivityAction.Event += UpdatePlayerCanDo;
        MJPlayerEnterRoomAction.Event += OnUpdatePlayerModel;
        MJRoomHoldCardsAction.Event += UpdateHoldCards;
        MJRoomStatusAction.Event += UpdateShowSenceObjInfo;
        MJPlayerStatusAction.Event += UpdatePlayerStatus;
        MJRoomScenesInfoAction.Event += RefreshScenesInfo;
        MJChangeCardAction.Event += ShowOtherPlayerChange;
        MJClientActivityAction.Event += UpdateClientActivity;
        MJDiceController.DICE_ACTION_COMPELET += StartGame;
        CameraRaycast.EVENT_DELETE_CURMAHJONG += DeleteTheCurMahjong;
    }

    protected override void OnRemoveListener() {
        MJActivityAction.Event -= UpdatePlayerCanDo;
        MJPlayerEnterRoomAction.Event -= OnUpdatePlayerModel;
        MJRoomHoldCardsAction.Event -= UpdateHoldCards;
        MJPlayerStatusAction.Event -= UpdatePlayerStatus;
        MJRoomStatusAction.Event -= UpdateShowSenceObjInfo;
        MJRoomScenesInfoAction.Event -= RefreshScenesInfo;
        MJChangeCardAction.Event -= ShowOtherPlayerChange;
        MJClientActivityAction.Event -= UpdateClientActivity;
        MJDiceController.DICE_ACTION_COMPELET -= StartGame;
        CameraRaycast.EVENT_DELETE_CURMAHJONG -= DeleteTheCurMahjong;
    }

    /// <summary>
    /// Only PLAY does anything: it points the indicator at the dealer, and a bossUID of 0 is taken
    /// as no dealer yet.
    /// </summary>
    private void UpdateShowSenceObjInfo(MJRoomStatusAction action) {
        switch (action.Message.roomStatus) {
            case MJRoomStatus.MJR_NONE:
                break;
            case MJRoomStatus.READY:
                break;
            case MJRoomStatus.DISPATCHER_CARD:
                break;
            case MJRoomStatus.PLAY:
                if (roomState.bossUID != 0) {
                    ShowActionDirection(roomState.bossUID, false);
                }
                break;
            case MJRoomStatus.LIU_JU:
                break;
            case MJRoomStatus.OVER:
                break;
        }
    }


    /// <summary>
    /// Lowers the four wall rows back to basePointY and reactivates every wall tile hidden by
    /// dealing or drawing.
    /// </summary>
    public void ClearGame() {
        for (int i = 0; i < 4; i++) {
            PointList[i].transform.localPosition = new Vector3(PointList[i].transform.localPosition.x, basePointY, PointList[i].transform.localPosition.z);
            foreach (Transform item in PointList[i].transform) {
                item.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Resets the table for a new round. CancelInvoke comes first so that pending dealing invokes
    /// do not run against the cleared state.
    /// </summary>
    public void ReStartGame() {
        CancelInvoke();
        // SetCardTipsInfo can parent the tip under a discard point, so it is moved back under this
        // object before the discard points lose their children below.
        outCardTip.transform.parent = this.transform;
        outCardTip.SetActive(false);
        ClearGame();
        playerMjPoint.DestroyChildren();

        roomState.canDoAction = false;
        foreach (var obj in SenceHUEffect.Values) {
            var gameobj = obj.gameObject;
            Destroy(gameobj);
        }

        foreach (var obj in SenceGuafengEffect.Values) {
            var gameobj = obj.gameObject;
            Destroy(gameobj);
        }

        SenceHUEffect = new Dictionary<int, GameObject>();
        SenceGuafengEffect = new Dictionary<int, GameObject>();

        for (int i = 0; i < 4; i++) {
            // PointList[4..7] hold hand tiles, including anything left under PointList[4].
            PointList[i + 4].transform.DestroyChildren();
            discardPointList[i].transform.DestroyChildren();
            changePointList[i].transform.DestroyChildren();
            regionPointList[i].transform.DestroyChildren();
            hupaiPointList[i].transform.DestroyChildren();
        }
        // The counters must be zero again before the next deal, because DistributeMJ and
        // DistributeMJOne read and advance them.
        basePoint = 0;
        times = 0;
        dIndex = 0;
        for (int i = 0; i < changePointList.Count; i++) {
            changePointList[i].transform.localRotation = Quaternion.Euler(0, 0, 0);
        }
        // Per-seat x offset where the next meld group goes. ShowRecoverCards and the meld
        // animation start every seat at 0 again.
        roomState.pengpaiPointList = new Dictionary<int, float>();
        roomState.pengpaiPointList[0] = 0;
        roomState.pengpaiPointList[1] = 0;
        roomState.pengpaiPointList[2] = 0;
        roomState.pengpaiPointList[3] = 0;
        CenterPoint.transform.localRotation = Quaternion.Euler(0, 0, 0);
        otherPlayerHandCardsDic = new Dictionary<int, List<GameObject>>();
        for (int i = 0; i < 4; i++) {
            otherPlayerHandCardsDic[i] = new List<GameObject>();
        }
        MJCanHUcardpanel.CloseUI();
        MJResultDetailUI.CloseUI();
        MJResultUI.CloseUI();
        if (tweener != null) {
            tweener.Kill(true);
        }
        if (DirectionTweener != null) {
            DirectionTweener.Kill(true);
        }
    }

    /// <summary>
    /// When the local player may act, the hand is re-sorted, every tile is enabled, and then the
    /// que-suit rule is applied again.
    /// </summary>
    void UpdatePlayerCanDo(MJActivityAction obj) {
        if (roomState.canDoAction) {
            sort();
            ResetHandCardState();
            CheckCanOutCard();
        }
    }


    /// <summary>
    /// Only type 0 builds a hand model, and only type 0 reports the action done to the queue.
    /// </summary>
    void OnUpdatePlayerModel(MJPlayerEnterRoomAction action) {
        if (action.Message.type == 0) {
            var player = (MJRemotePlayerInfo) roomState.GetPlayerInfo(action.Message.player.uid);
            if (player.NeedUpdateModel) {
                InitModel(player);
            }
            PlayActionQueueManager.Instance.isDoneAction(typeof(MJPlayerEnterRoomAction));
        }
    }

    /// <summary>
    /// Reattaches each seat's hand to its anchor, then rebuilds the turn indicator. One base model
    /// is chosen by the local player's direction, plus four per-seat overlays.
    /// </summary>
    public void DirectionObjInit() {
        for (int i = 0; i < 4; i++) {
            if (handDic.ContainsKey(i) && handDic[i] != null) {
                var obj = handDic[i];
                obj.transform.SetParent(handPointList[i].transform);
                obj.transform.localPosition = Vector3.zero;
            }
        }

        foreach (Transform item in directionPoint) {
            Destroy(item.gameObject);
        }
        actionDirectionList = new List<GameObject>();
        var drectionPointObj = Instantiate(ResourceMgr.Load(MJGamePath.ModelPath + "Table/Direction/Direction" + roomState.MJLocalPlayer.direction) as GameObject);
        drectionPointObj.transform.parent = directionPoint;
        drectionPointObj.transform.localPosition = Vector3.zero;
        for (int i = 0; i < 4; i++) {
            var obj = Instantiate(ResourceMgr.Load(MJGamePath.ModelPath + "Table/Direction/Direction" + roomState.MJLocalPlayer.direction + "_" + i) as GameObject);
            obj.transform.parent = directionPoint;
            obj.transform.localPosition = Vector3.zero;
            var material = obj.GetComponent<MeshRenderer>().material;
            Color basecolor = material.color;
            // The overlays start with alpha 0 so that ShowActionDirection can fade a single one
            // in.
            basecolor.a = 0f;
            obj.GetComponent<MeshRenderer>().material.color = basecolor;
            actionDirectionList.Add(obj);
        }
    }

    /// <summary>
    /// Loads the male hand when sex() is 1 and the female hand otherwise, and parents it to the
    /// seat's anchor. Any hand already kept for that seat is destroyed and replaced.
    /// </summary>
    public void InitModel(PlayerInfo info) {
        int dir = roomState.getTruePoint(info.getId());
        string path = info.sex() == 1 ? MJGamePath.ModelPath + "Hand/handMan" : MJGamePath.ModelPath + "Hand/handWoman";
        var handObjSource = ResourceMgr.Load(path) as GameObject;
        var handObj = Instantiate(handObjSource);
        handObj.transform.parent = handPointList[dir];
        handObj.transform.localPosition = Vector3.zero;
        handObj.transform.localRotation = Quaternion.Euler(0, 0, 0);
        handObj.layer = handPointList[dir].gameObject.layer;
        handObj.GetComponent<MJActionController>().SetDir(dir);
        handObj.GetComponent<MJActionController>().Sex = info.sex();
        handObj.SetActive(true);
        if (handDic == null) {
            handDic = new Dictionary<int, GameObject>();
        }
        if (handDic.ContainsKey(dir)) {
            var obj = handDic[dir];
            Destroy(obj);
            handDic.Remove(dir);
            handDic[dir] = handObj;
        } else {
            handDic[dir] = handObj;
        }
    }

    /// <summary>
    /// Destroys the hand objects but keeps the keys, so handDic then maps seats to destroyed
    /// objects until InitModel replaces them.
    /// </summary>
    public void ClearModel() {
        if (handDic == null) {
            return;
        }
        foreach (var obj in handDic.Values) {
            var gameobj = obj;
            Destroy(gameobj);
        }
    }

    /// <summary>
    /// The seat key is kept with a null value, which DirectionObjInit's null check skips.
    /// </summary>
    public void PlayerExitroom(int uid) {
        int sitDir = roomState.getTruePoint(uid);
        if (handDic.ContainsKey(sitDir)) {
            var obj = handDic[sitDir];
            Destroy(obj);
            handDic[sitDir] = null;
        }
    }


    /// <summary>
    /// Only one seat indicator pulses at a time. The previous one fades out and its looping tween
    /// ends before the new one starts. A uid of 0, or the local player's uid, means seat 0 and sets
    /// isMyDirDoAction. lastDirectionIndex is read only when an earlier tween exists, so its first value of
    /// -1 is never used as an index.
    /// </summary>
    public void ShowActionDirection(int uid = 0, bool isRecover = false) {
        // A uid of 0 maps to seat 0 without calling getTruePoint.
        int dir = uid == 0 ? 0 : roomState.getTruePoint(uid);
        isMyDirDoAction = dir == 0;
        if (DirectionTweener != null) {
            actionDirectionList[lastDirectionIndex].transform.GetComponent<MeshRenderer>().material.DOFade(0, 0.5f);
            DirectionTweener.Kill(true);
        }
        lastDirectionIndex = dir;
        // The yoyo loop is infinite. It runs until the next call here or ReStartGame kills
        // DirectionTweener.
        DirectionTweener = actionDirectionList[lastDirectionIndex].transform.GetComponent<MeshRenderer>().material.DOFade(1, 0.5f).SetEase(Ease.Linear).SetLoops(-1, LoopType.Yoyo);
    }

    /// <summary>
    /// Every hold-cards message starts from a full reset. During DISPATCHER_CARD the deal is
    /// animated later: StartGame runs on MJDiceController's completion event. In any other state
    /// the hands are built at once.
    /// </summary>
    void UpdateHoldCards(MJRoomHoldCardsAction action) {
        ReStartGame();
        OnInitBase();
        if (roomState.curRoomState == MJRoomStatus.DISPATCHER_CARD) {
            if (START_GAME != null) {
                START_GAME(roomState.bossUID);
            }
        } else {
            ShowTheAllPlayerhandCard();
        }
    }

    void StartGame() {
        ShowTheCardWall();
    }
    #region 初始化牌墙
    /// <summary>
    /// Raises the table and the four wall rows. The row at i == 3 finishes in 0.2 s and its
    /// completion starts dealing every 0.1 s, but only if the room is still dispatching. tweener
    /// ends up holding that last tween.
    /// </summary>
    private void ShowTheCardWall() {
        tweener = tableUpDown.transform.DOLocalMoveY(-6, 0.2f, false);
        for (int i = 0; i < 4; i++) {
            if (i == 3) {
                tweener = PointList[i].transform.DOLocalMoveY(-5.85f, 0.2f, false).OnComplete(() => {
                    if (roomState.curRoomState == MJRoomStatus.DISPATCHER_CARD) {
                        Debug.Log("*****************************开始发牌***************************************");
                        InvokeRepeating("DistributeMJ", 0.1f, 0.1f);
                    }
                });
            } else {
                tweener = PointList[i].transform.DOLocalMoveY(-5.85f, 0.5f, false);
            }
        }
    }

    /// <summary>
    /// Builds 108 tiles. Rows whose index has the same parity as the local direction get 28 tiles
    /// (14 stacks of two), the others 26. Direction 0 gives 28, 26, 28, 26, and direction 1 gives
    /// 26, 28, 26, 28.
    /// </summary>
    public void SortCardWallByDir() {
        // Destroys the old wall by keys 0..Count-1, which CreateMahjong fills without gaps.
        if (mjList.Count > 0) {
            for (int i = 0; i < mjList.Count; i++) {
                Destroy(mjList[i].gameObject);
            }
        }
        numIndex = 0;
        for (int i = 0; i < 4; i++) {
            if (i % 2 == 0) {
                if (roomState.MJLocalPlayer.direction % 2 == 0) {
                    CreateMahjong(PointList[i], i, 28);
                } else {
                    CreateMahjong(PointList[i], i, 26);
                }
            } else {
                if (roomState.MJLocalPlayer.direction % 2 == 0) {
                    CreateMahjong(PointList[i], i, 26);
                } else {
                    CreateMahjong(PointList[i], i, 28);
                }
            }
        }
    }

    /// <summary>
    /// Keys run on across rows. With direction 0, row 0 gets 0–27, row 1 gets 28–53, and so on up
    /// to 107.
    /// </summary>
    private void CreateMahjong(GameObject pointobj, int i, int num) {
        for (int j = 0; j < num; j++) {
            GameObject obj = Instantiate(MahjongCard);
            obj.transform.parent = pointobj.transform;
            obj.layer = pointobj.layer;
            obj.transform.localScale = Vector3.one;
            InitCardWallObj(pointobj, obj, j, i);
            obj.transform.localRotation = Quaternion.Euler(obj.transform.localRotation.x, 0, 0);
            mjList[numIndex] = obj;
            obj.name = numIndex.ToString();
            numIndex++;
        }
    }

    /// <summary>
    /// Tile j goes to column j / 2 running toward -x. Even j sit on top at height ySize and odd j
    /// below, so j = 5 lands at x = -2 * xSize, y = 0.
    /// </summary>
    public void InitCardWallObj(GameObject patentObj, GameObject obj, int index, int fx) {
        obj.transform.parent = patentObj.transform;
        obj.transform.localPosition = new Vector3(-(index / 2) * xSize, index % 2 == 0 ? ySize : 0, 0);
    }
    #endregion
    #region 初始化游戏中间的牌墙
    //初始化游戏
    public void OnEnterSence() {
        // Prepares the deal state, creates a hand model for every player, and then builds the turn
        // indicator, which needs the hands to be in handDic.
        OnInitBase();
        InitModel(roomState.MJLocalPlayer);
        foreach (MJRemotePlayerInfo otheerplayer in roomState.otherPlayers) {
            InitModel(otheerplayer);
        }
        DirectionObjInit();
    }

    /// <summary>
    /// Sets currentDirection to the dealer's seat, or 0 when the local player deals, and computes
    /// basePoint. Both must be ready before DistributeMJ runs.
    /// </summary>
    public void OnInitBase() {
        MahjongLogicManager.Instance.init();
        SenceObjectManager.Instance.Init();
        if (mahjongObjList != null) {
            mahjongObjList.Clear();
        }
        mahjongObjList = new List<GameObject>();
        if (roomState.MJLocalPlayer.getId() != roomState.bossUID) {
            currentDirection = roomState.getTruePoint(roomState.bossUID);
        } else {
            currentDirection = 0;
        }
        basePoint = GetBasePoint(roomState.bossUID, roomState.totalCount);
    }
    /// <summary>
    /// 0表示自己
    /// 1表示右手边
    /// 2表示对家
    /// 3表示左手边
    /// 从庄家开始抓牌
    /// </summary>
    private int GetBasePoint(int uid, int saziNum) {
        // Counts back from the dealer's seat saziNum - 1 times, wrapping from 0 to 3, and that
        // seat starts the deal. A uid of 0 returns 0 and leaves startPoint unchanged.
        if (uid == 0) {
            return 0;
        }
        int dir = roomState.getTruePoint(uid);
        for (int i = 0; i < saziNum - 1; i++) {
            dir--;
            if (dir < 0) {
                dir = 3;
            }
        }
        Debug.Log("开始拿牌方向：" + dir);
        startPoint = dir;
        int basePoint = 0;
        // Adds up the lengths of the rows before startPoint with the same parity rule as
        // SortCardWallByDir, so the sum matches CreateMahjong's keys. Local direction 0 with
        // startPoint 3 gives 28 + 26 + 28 = 82, and needCount 4 adds 8 stacks-worth for 90.
        for (int i = 0; i < startPoint; i++) {
            bool isEvenSide = i % 2 == 0;
            bool isLocalDirEven = roomState.MJLocalPlayer.direction % 2 == 0;
            basePoint += isEvenSide == isLocalDirEven ? 28 : 26; ;
        }
        basePoint += roomState.needCount * 2;
        return basePoint;
    }

    /// <summary>
    /// Puts a dealt tile at hand slot index, or index + 1 when isExtraTile is set. Seat 0's tiles turn face
    /// up over 0.2 s, get a Mahjong component and join mahjongObjList. The other seats' tiles stay
    /// face down and go into otherPlayerHandCardsDic.
    /// </summary>
    public void StackObj(GameObject patentObj, GameObject obj, int index, int fx, bool isExtraTile = false, MJCardInfo info = null) {
        obj.layer = patentObj.layer;
        index = isExtraTile ? (index + 1) : index;
        switch (fx) {
            case 0:
                obj.transform.localPosition = new Vector3(index * xSize, 0f, 0f);
                obj.transform.localRotation = Quaternion.Euler(rotaiondongDownV.x, rotaiondongDownV.y, rotaiondongDownV.z);
                obj.transform.localScale = Vector3.one;
                obj.layer = patentObj.layer;
                // Only seat 0's tiles flip toward the camera, over 0.2 s.
                tweener = obj.transform.DOLocalRotate(new Vector3(rotaiondongUpV.x, rotaiondongUpV.y, rotaiondongUpV.z), 0.2f, RotateMode.Fast);
                obj.transform.gameObject.AddComponent<Mahjong>();
                obj.transform.gameObject.GetComponent<Mahjong>().setInfo(info);
                mahjongObjList.Add(obj);
                break;
            case 1:
                obj.transform.localPosition = new Vector3(index * xSize, 0f, 0f);
                obj.transform.localRotation = Quaternion.Euler(-90f, 0, 180);
                obj.transform.localScale = Vector3.one;
                otherPlayerHandCardsDic[fx].Add(obj);
                break;
            case 2:
                obj.transform.localPosition = new Vector3(index * xSize, 0f, 0f);
                obj.transform.localRotation = Quaternion.Euler(-90f, 0, 180);
                otherPlayerHandCardsDic[fx].Add(obj);
                obj.transform.localScale = Vector3.one;
                break;
            case 3:
                obj.transform.localPosition = new Vector3(index * xSize, 0f, 0f);
                obj.transform.localRotation = Quaternion.Euler(-90f, 0, 180);
                otherPlayerHandCardsDic[fx].Add(obj);
                obj.transform.localScale = Vector3.one;
                break;
        }
    }

    /// <summary>
    /// One invocation is one round: it hides the next four wall tiles and gives four tiles to
    /// startPoint. With basePoint 90, round 5 hides (90 + 20 .. 23) % 108, which is 2 to 5.
    /// </summary>
    private void DistributeMJ() {
        // Stops a stray extra invoke after the twelfth round.
        if (times == 12) {
            return;
        }
        int tempIndex = times;
        Debug.Log("tempIndex" + tempIndex);
        times++;
        for (int i = 0; i < 4; i++) {
            mjList[(basePoint + i + tempIndex * 4) % 108].SetActive(false);
        }
        SimulationStack(tempIndex);

        // The dealing sound plays only on every second round.
        if (times % 2 == 0) {
            AudioClip auclip = ResourceMgr.Load<AudioClip>(SoundPath.GetZLMahjongPath());
            AudioManager.GetIntance().PlayObj(auclip);
        }
        if (startPoint > 0) {
            startPoint--;
        } else {
            startPoint = 3;
        }
        // Twelve rounds with seats rotating give every seat 12 tiles. The single-tile pass then
        // begins from the dealer at 0.2 s intervals.
        if (times == 12) {
            CancelInvoke();
            startPoint = currentDirection;
            InvokeRepeating("DistributeMJOne", 0.3f, 0.2f);
        }
    }

    //发麻将后面的两张牌
    private void DistributeMJOne() {
        AudioClip auclip = ResourceMgr.Load<AudioClip>(SoundPath.GetZLMahjongPath());
        AudioManager.GetIntance().PlayObj(auclip);
        // The wall offset is dIndex + 48 after the twelve rounds. The first call also takes offset
        // 52 as the dealer's extra tile, and so the first later draw in MoMahjong, with dIndex 5,
        // takes offset 53.
        mjList[(basePoint + dIndex + times * 4) % 108].SetActive(false);
        Simulationjump(false);
        if (dIndex == 0) {
            mjList[(basePoint + dIndex + (times + 1) * 4) % 108].SetActive(false);
            Simulationjump(true);
        }
        dIndex++;
        if (startPoint > 0) {
            startPoint--;
        } else {
            startPoint = 3;
        }
        // After four calls every seat holds 13 tiles and the dealer 14. Sorting then repeats every
        // 0.3 s until SortMahjong cancels it.
        if (dIndex == 4) {
            CancelInvoke();
            InvokeRepeating("SortMahjong", 0.3f, 0.3f);
        }
    }

    /// <summary>
    /// Round tempIndex fills hand slots tempIndex / 4 * 4 to +3. Four consecutive rounds go to four
    /// different seats, so round 6 gives its seat slots 4–7.
    /// </summary>
    private void SimulationStack(int tempIndex) {
        GameObject obj = PointList[4 + startPoint];
        if (startPoint == 0) {
            obj = playerMjPoint.gameObject;
        }
        for (int j = 0; j < 4; j++) {
            MJCardInfo info = roomState.MJLocalPlayer.CardInfoList[tempIndex / 4 * 4 + j];
            if (startPoint == 0) {
                // Seat 0 gets a face prefab and its CardInfoList entry at the same slot. Other
                // seats get no info and reuse MahjongCard face down.
                MahjongCard = ResourceMgr.Load(MJGamePath.MahjongPath + (int) info.cardColor + "" + info.count) as GameObject;
            } else {
                info = null;
            }
            var gameobj = Instantiate(MahjongCard);
            gameobj.transform.parent = obj.transform;
            StackObj(obj, gameobj, tempIndex / 4 * 4 + j, startPoint, false, info);
        }
    }

    /// <summary>
    /// isExtraTile false puts a tile at hand slot 12. isExtraTile true puts the dealer's extra tile at slot 13, because
    /// StackObj adds one to the index when isExtraTile is set. For the local player, the card data comes from
    /// CardInfoList at the same index.
    /// </summary>
    private void Simulationjump(bool isExtraTile) {
        GameObject obj = PointList[4 + startPoint];
        MJCardInfo info;
        if (startPoint == 0) {
            // A local dealer needs 14 entries in CardInfoList here, because the extra tile reads
            // index 13.
            info = roomState.MJLocalPlayer.CardInfoList[isExtraTile ? 13 : 12];
            obj = playerMjPoint.gameObject;
            MahjongCard = ResourceMgr.Load(MJGamePath.MahjongPath + (int) info.cardColor + "" + info.count) as GameObject;
        } else {
            info = null;
        }
        var gameobj = Instantiate(MahjongCard);
        gameobj.transform.parent = obj.transform;
        if (startPoint == 0) {
            gameobj.transform.localScale = Vector3.one;
        }
        StackObj(obj, gameobj, 12, startPoint, isExtraTile, info);
    }

    /// <summary>
    /// 花色
    ///麻将的布置方式为先是1—9条，后是1—9的扑，接着是1—9的万
    /// </summary>
    private void SortMahjong() {
        sort();

        // The hand starts tilted back at 240° and turns upright in 0.1 s. That finish runs before
        // the next 0.3 s repeat, cancels the repeat and reports the hold-cards action done.
        playerMjPoint.transform.localRotation = Quaternion.Euler(240, 0, 0);
        tweener = playerMjPoint.transform.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, 0), 0.1f).OnComplete(() => {
            CancelInvoke();
            PlayActionQueueManager.Instance.isDoneAction(typeof(MJRoomHoldCardsAction));
        });
    }

    /// <summary>
    /// Sorts the local hand by suit and then by number. When a que suit is set, cards of that suit
    /// go after all the others. The hand is centred by (14 - count) / 3 whole tiles using integer
    /// division: 13 or 14 cards give an offset of 0, 11 cards give 1 tile, and 8 cards give 2.
    /// Passing keepClickTimes true keeps ClickTimes, so cards that are already raised or selected stay that way.
    /// </summary>
    public void sort(bool keepClickTimes = false) {
        int que = (int) roomState.MJLocalPlayer.Que;
        if (que == (int) MJCardColor.MJ_COLOR_NONE) {
            // With no que suit set, the whole hand is sorted at once.
            mahjongObjList.Sort(CompareByCondition);
        } else {
            List<GameObject> nonQueList = new List<GameObject>();
            List<GameObject> queList = new List<GameObject>();
            foreach (var mj in mahjongObjList) {
                MJCardInfo info = mj.GetComponent<Mahjong>().data;
                if ((int) info.cardColor != que) {
                    nonQueList.Add(mj);
                } else {
                    queList.Add(mj);
                }
            }
            nonQueList.Sort(CompareByCondition);
            queList.Sort(CompareByCondition);
            for (int i = 0; i < queList.Count; i++) {
                nonQueList.Add(queList[i]);
            }
            // mahjongObjList is replaced by the new list, so any reference to the old list is no
            // longer the hand.
            mahjongObjList = nonQueList;
        }
        for (int i = 0; i < mahjongObjList.Count; i++) {
            Mahjong info = mahjongObjList[i].transform.gameObject.GetComponent<Mahjong>();
            mahjongObjList[i].transform.localPosition = new Vector3((i * xSize) + (14 - mahjongObjList.Count) / 3 * xSize, 0, 0);
            // Each tile learns its new position, and any drawn-tile mark is cleared because the
            // tile is now part of the hand.
            info.changeDataIndex(i);
            info.isGetCard = false;
            if (!keepClickTimes) {
                info.ClickTimes = 0;
            }
        }
    }

    /// <summary>
    /// Null objects sort last. Otherwise cardColor decides, then count: same colour with counts 3
    /// and 7 returns negative, so 3 goes first.
    /// </summary>
    public static int CompareByCondition(GameObject a, GameObject b) {
        if (a == null) {
            if (b == null) {
                return 0;
            }
            return 1;
        }
        if (b == null) {
            return -1;
        }
        int compareResult = a.GetComponent<Mahjong>().data.cardColor.CompareTo(b.GetComponent<Mahjong>().data.cardColor);
        if (compareResult == 0) {
            compareResult = a.GetComponent<Mahjong>().data.count.CompareTo(b.GetComponent<Mahjong>().data.count);
        }
        return compareResult;
    }
    #endregion
    #region  换牌
    /// <summary>
    /// 换牌命令任务
    /// </summary>
    public void UpdatePlayerStatus(MJPlayerStatusAction action) {
        DoActionByPlayerStatus(action.Message.status, action.Message.uid);
    }
    /// <summary>
    /// CHANGE_CARD_ING raises the suggested tiles only for the local player. CHANGE_CARD_OK shows
    /// three face-down tiles at the exchange spot of whichever seat confirmed.
    /// </summary>
    private void DoActionByPlayerStatus(MJPlayerStatus status, int uid = 0) {
        switch (status) {
            case MJPlayerStatus.CHANGE_CARD_ING:
                if (uid == roomState.MJLocalPlayer.getId()) {
                    TipChangeMahjong();
                }
                break;
            case MJPlayerStatus.CHANGE_CARD_OK:
                if (uid != roomState.MJLocalPlayer.getId()) {
                    SetMahjongInScene(roomState.getTruePoint(uid));
                } else {
                    SetMahjongInScene(0);
                }
                break;
        }
    }


    /// <summary>
    /// ClickTimes 1 marks a tile as selected. The indices refer to mahjongObjList positions, so the
    /// hand must not be re-sorted between the suggestion and this loop.
    /// </summary>
    public void TipChangeMahjong() {
        changeMahjongList = MahjongLogicManager.Instance.MakeSureToChangeMahjong();
        foreach (var chageobj in changeMahjongList) {
            mahjongObjList[chageobj].transform.GetComponent<Mahjong>().ClickTimes = 1;
        }
    }

    /// <summary>
    /// Collects every tile whose ClickTimes is exactly 1.
    /// </summary>
    internal List<Mahjong> GetChangeCardList() {
        List<Mahjong> outCardList = new List<Mahjong>();
        foreach (GameObject obj in mahjongObjList) {
            if (obj.GetComponent<Mahjong>().ClickTimes == 1) {
                outCardList.Add(obj.GetComponent<Mahjong>());
            }
        }
        return outCardList;
    }

    /// <summary>
    /// Removes the selected tiles from the hand and destroys them, then the re-sort closes the gaps
    /// and resets ClickTimes.
    /// </summary>
    public void SureToChangeMahjong() {
        List<Mahjong> outCardList = GetChangeCardList();
        foreach (var item in outCardList) {
            int index = mahjongObjList.IndexOf(item.gameObject);
            if (index != -1) {
                mahjongObjList.RemoveAt(index);
            }
            Destroy(item.gameObject);
        }
        sort();
    }

    public void ShowOtherPlayerChange(MJChangeCardAction action) {
        ChangeMahjongRuleDisplay();
    }

    /// <summary>
    /// Toggles the last three tiles of each remote seat, so each of those seats must hold at least
    /// three tiles.
    /// </summary>
    private void SetOtherPlayerMahjongActive(bool active) {
        for (int i = 1; i < 4; i++) {
            List<GameObject> handCards = otherPlayerHandCardsDic[i];
            for (int j = 0; j < 3; j++) {
                handCards[handCards.Count - 1 - j].SetActive(active);
            }
        }
    }

    /// <summary>
    /// Places three copies of one fixed prefab in a row and turns the spot dir * 90° to face that
    /// seat, so dir 2 turns 180°. For remote seats three tiles also leave the end of their hand.
    /// Seat 0's tiles leave through SureToChangeMahjong instead.
    /// </summary>
    private void SetMahjongInScene(int dir) {
        var gameobj = changePointList[dir].gameObject;
        var Mahjongobj = ResourceMgr.Load(MJGamePath.MahjongPath + "11") as GameObject;
        for (int j = 0; j < 3; j++) {
            var assembledMahjongCard = Instantiate(Mahjongobj);
            assembledMahjongCard.transform.parent = changePointList[dir];
            assembledMahjongCard.transform.localPosition = new Vector3(j * xSize, 0, 0);
            assembledMahjongCard.layer = gameobj.layer;
        }
        changePointList[dir].localRotation = Quaternion.Euler(0, dir * 90f, 0);
        if (dir != 0) {
            List<GameObject> handCards = otherPlayerHandCardsDic[dir];
            for (int i = 3; i > 0; i--) {
                sortOtherPlayerMahjong(dir);
                Destroy(handCards[handCards.Count - 1].gameObject);
                handCards.RemoveAt(handCards.Count - 1);
            }
        }
    }

    /// <summary>
    /// Counter-clockwise turns CenterPoint to 90° and clockwise to -90°, each over 1.5 s. IS_ON
    /// just waits 1.5 s. Each path then clears the exchange spots, adds the received tiles and
    /// closes the panel. ReStartGame turns CenterPoint back.
    /// </summary>
    public void ChangeMahjongRuleDisplay() {
        MJChangeCardsWay changeCardsWay = roomState.changeCardsWay;
        if (changeCardsWay == MJChangeCardsWay.COUNTER_CLOCK_WISE) {
            tweener = CenterPoint.transform.DOLocalRotate(new Vector3(0, 90f, 0), 1.5f, RotateMode.Fast).OnComplete(() => {
                DestroyCenterPointChild();
                GetchangeMahjong();
                MJRotateCardPanel.CloseUI();
            });
        }
        if (changeCardsWay == MJChangeCardsWay.CLOCK_WISE) {
            tweener = CenterPoint.transform.DOLocalRotate(new Vector3(0, -90f, 0), 1.5f, RotateMode.Fast).OnComplete(() => {
                DestroyCenterPointChild();
                GetchangeMahjong();
                MJRotateCardPanel.CloseUI();
            });
        }
        if (changeCardsWay == MJChangeCardsWay.IS_ON) {
            StartCoroutine(FacetoFaceChangeCard());
        }
    }

    IEnumerator FacetoFaceChangeCard() {
        yield return new WaitForSeconds(1.5f);
        DestroyCenterPointChild();
        GetchangeMahjong();
        MJRotateCardPanel.CloseUI();
    }

    /// <summary>
    /// Destroy takes effect at the end of the frame, so iterating the children while destroying
    /// them still visits every child.
    /// </summary>
    private void DestroyCenterPointChild() {
        for (int i = 0; i < 4; i++) {
            var gameobj = changePointList[i].gameObject;
            foreach (var obj in gameobj.transform) {
                var tmpobj = ((Transform) obj).gameObject;
                Destroy(tmpobj);
            }
        }
    }

    /// <summary>
    /// Received tiles come from NewCardsList with ClickTimes 1. sort(true) keeps that flag, so the
    /// layout below lifts them by ySize to stand out until RearrangeMahjong lowers them.
    /// </summary>
    public void GetchangeMahjong() {
        var newCards = roomState.NewCardsList;
        foreach (var newMahjongUnit in newCards) {
            MahjongCard = ResourceMgr.Load(MJGamePath.MahjongPath + (int) newMahjongUnit.cardColor + "" + newMahjongUnit.count) as GameObject;
            var obj = Instantiate(MahjongCard);
            obj.transform.parent = playerMjPoint.transform;
            obj.layer = playerMjPoint.gameObject.layer;
            obj.transform.gameObject.GetOrAdd<Mahjong>();
            obj.transform.gameObject.GetOrAdd<Mahjong>().setInfo(newMahjongUnit);
            obj.transform.gameObject.GetOrAdd<Mahjong>().ClickTimes = 1;
            mahjongObjList.Add(obj);
            obj.transform.localRotation = Quaternion.Euler(rotaiondongUpV.x, rotaiondongUpV.y, rotaiondongUpV.z);
            obj.transform.localScale = Vector3.one;
        }
        sort(true);
        // This layout leaves out sort's centring offset. With 13 tiles the offset (14 - 13) / 3 is
        // 0 anyway.
        for (int i = 0; i < mahjongObjList.Count; i++) {
            float ypoint = mahjongObjList[i].transform.gameObject.GetComponent<Mahjong>().ClickTimes == 1 ? ySize : 0;
            mahjongObjList[i].transform.localPosition = new Vector3(i * xSize, ypoint, 0);
        }
        OtherPlayerGetchangeMahjong();

        StartCoroutine(RearrangeMahjong());
    }

    /// <summary>
    /// Each remote seat gets three face-down tiles appended after its current count, from whatever
    /// prefab MahjongCard last held.
    /// </summary>
    private void OtherPlayerGetchangeMahjong() {
        for (int i = 1; i < 4; i++) {
            for (int j = 0; j < 3; j++) {
                var obj = Instantiate(MahjongCard);
                var OtherPlayerHandPoint = PointList[4 + i];
                obj.transform.parent = OtherPlayerHandPoint.transform;
                obj.transform.localPosition = new Vector3(otherPlayerHandCardsDic[i].Count * xSize, 0f, 0f);
                obj.transform.localRotation = Quaternion.Euler(-90f, 0, 180);
                obj.transform.localScale = Vector3.one;
                otherPlayerHandCardsDic[i].Add(obj);
            }
        }
    }

    /// <summary>
    /// Waits 0.7 s, lowers the flagged tiles over 0.5 s and clears the flags, then reports the
    /// exchange action done.
    /// </summary>
    IEnumerator RearrangeMahjong() {
        yield return new WaitForSeconds(0.7f);
        foreach (var mj in mahjongObjList) {
            if (mj.transform.gameObject.GetComponent<Mahjong>().ClickTimes == 1) {
                tweener = mj.transform.DOLocalMoveY(0, 0.5f, false);
                mj.transform.GetComponent<Mahjong>().ClickTimes = 0;
            }
        }
        PlayActionQueueManager.Instance.isDoneAction(typeof(MJChangeCardAction));
    }
    #endregion

    /// <summary>
    /// A card in the notify is handled as the local player's draw. Without one,
    /// EVENT_OTHERPLAYER_GET_CARD listeners handle the other seat.
    /// </summary>
    private void ShowGetCard(MJClientActivityNotify answer) {
        MJCardInfo info = new MJCardInfo();
        if (answer.card != null) {
            info = answer.card;
            GameObject Prefab = ResourceMgr.Load(MJGamePath.MahjongPath + (int) info.cardColor + "" + info.count) as GameObject;
            currentGetMahjong = Instantiate(Prefab);
            currentGetMahjong.transform.gameObject.GetOrAdd<Mahjong>();
            currentGetMahjong.transform.gameObject.GetOrAdd<Mahjong>().changeDataIndex(-1);
            currentGetMahjong.transform.gameObject.GetComponent<Mahjong>().setInfo(info, true);
            currentGetMahjong.transform.parent = playerMjPoint;
            currentGetMahjong.layer = playerMjPoint.gameObject.layer;
            // The drawn tile sits one slot right of the hand plus a 0.1 gap, using the same
            // centring as sort. With 13 tiles that is 13 * xSize + 0.1. The spot is kept for
            // DestroyTheMahjong's merge animation.
            newMahjongBasePoint = new Vector3((mahjongObjList.Count) * xSize + 0.1f + (14 - mahjongObjList.Count) / 3 * xSize, 0f, 0f);
            currentGetMahjong.transform.localPosition = newMahjongBasePoint;
            currentGetMahjong.transform.localRotation = Quaternion.Euler(rotaiondongUpV.x, rotaiondongUpV.y, rotaiondongUpV.z);
            currentGetMahjong.transform.localScale = Vector3.one;

            PlayActionQueueManager.Instance.isDoneAction(typeof(MJClientActivityAction));
            ResetHandCardState();
            CheckCanOutCard();
        } else {
            if (EVENT_OTHERPLAYER_GET_CARD != null) {
                EVENT_OTHERPLAYER_GET_CARD(answer.uid);
            }
        }
    }

    /// <summary>
    /// Wins go to HuMahjong without moving the indicator, and OutCard doesn't move it either. Kongs
    /// also play the guafeng effect.
    /// </summary>
    void UpdateClientActivity(MJClientActivityAction action) {
        switch ((MJActivityType)action.Message.activity) {
            case MJActivityType.Hu:
            case MJActivityType.ZiMo:
            case MJActivityType.GangShangHua:
            case MJActivityType.GangShangPao:
            case MJActivityType.HaiDiLao:
            case MJActivityType.HaiDiPao:
            case MJActivityType.TianHu:
            case MJActivityType.DiHu:
            case MJActivityType.QiangGangHu:
                HuMahjong(action.Message);
                break;
            case MJActivityType.Peng:
                PengGangMahjong(true, action.Message);
                ShowActionDirection(action.Message.uid);
                break;
            case MJActivityType.MingGang:
            case MJActivityType.AnGang:
            case MJActivityType.BaGang:
                PengGangMahjong(false, action.Message);
                ShowSenceEffect(action.Message);
                ShowActionDirection(action.Message.uid);
                break;
            case MJActivityType.OutCard:
                OutMahjong(action.Message);
                break;
            case MJActivityType.GetCard:
                MoMahjong(action.Message);
                ShowActionDirection(action.Message.uid);
                break;
        }
    }

    /// <summary>
    /// 刷新玩家摸牌
    /// 麻将出牌的时候
    /// 摸牌是直接摸到手里的
    /// 显示摸着的那张牌
    /// 下面的麻将位置全部重新排序
    /// </summary>
    private void MoMahjong(MJClientActivityNotify answer) {
        // dIndex goes up before the read, so the draw takes the wall tile after the last one
        // taken. With basePoint 90 and dIndex 5 that is (90 + 5 + 48) % 108 = 35.
        dIndex++;
        mjList[(basePoint + dIndex + times * 4) % 108].SetActive(false);
        ShowGetCard(answer);
    }


    /// <summary>
    /// Builds the discard animation data. Discard n goes to column n % 6 and row n / 6, with rows
    /// running toward -z.
    /// </summary>
    private void OutMahjong(MJClientActivityNotify answer) {
        PlayHnadVo vo = new PlayHnadVo();
        vo.answer = answer;
        vo.actionID = answer.uid;
        int dirsit = roomState.getTruePoint(answer.uid);
        var info = new PointInfo();
        info.baseV = handPointList[dirsit].localPosition;
        vo.info = info;
        List<GameObject> discards = SenceObjectManager.Instance.discardDic[dirsit];
        vo.info.playCardTargetV = new Vector3(discards.Count % 6 * xSize, 0f, -discards.Count / 6 * zSize);
        vo.Name = "playCards1step";
        int middleColumn = discards.Count % 6;
        int middleRow = -discards.Count / 6;
        // In the first two rows, when the column is 3 or less, the path goes through a point one
        // column right and one row further. Discard 8 targets (2, -1) through (3, -2) as
        // playCards2step, and discard 15 goes straight as playCards1step.
        if (discards.Count / 6 < 2 && discards.Count % 6 <= 3) {
            middleColumn = discards.Count % 6 + 1;
            middleRow = -discards.Count / 6 - 1;
            vo.Name = "playCards2step";
        }
        vo.info.playCardMiddleV = new Vector3(middleColumn * xSize, 0f, middleRow * zSize);
        if (EVENT_OUT_CARD != null) {
            EVENT_OUT_CARD(vo);
        }
    }

    /// <summary>
    /// Raised by CameraRaycast when the player plays a tile.
    /// </summary>
    void DeleteTheCurMahjong(Mahjong curMahjong) {
        DestroyTheMahjong(curMahjong);
    }
    /// <summary>
    /// 删除麻将
    /// 抓到的牌摆放的位置可能不规范
    /// 所以要将抓到的牌也放到牌墙里去重新摆放一下
    /// </summary>
    /// <param name="needDsObj"></param>
    public void DestroyTheMahjong(Mahjong needDsObj) {
        // When the played tile is the drawn one, matched by SortIndex, only that tile is destroyed
        // and the hand stays as it was.
        if (currentGetMahjong != null) {
            var mb = currentGetMahjong.transform.GetComponent<Mahjong>();
            if (mb.SortIndex == needDsObj.SortIndex) {
                Destroy(currentGetMahjong);
                return;
            }
        }
        //删除该麻将，然后重新排序
        GameObject outCardObj;
        for (int i = 0; i < mahjongObjList.Count; i++) {
            var mb = mahjongObjList[i].transform.GetComponent<Mahjong>();
            if (mb.SortIndex == needDsObj.SortIndex) {
                outCardObj = mahjongObjList[i];
                mahjongObjList.Remove(mahjongObjList[i]);
                Destroy(outCardObj);
                break;
            }
        }
        // After the played tile is gone, the drawn tile joins the hand. It starts from its old
        // spot, rises to (x, 0.385, 0.222), slides to its sorted x and drops back to 0, each step
        // 0.3 s. After removing one of 13 and adding the drawn tile there are 13 again, so xValue
        // is SortIndex * xSize.
        sort();
        if (currentGetMahjong != null) {
            currentGetMahjong.GetComponent<Mahjong>().isGetCard = false;

            var obj = currentGetMahjong.gameObject;
            mahjongObjList.Add(obj);
            sort();
            obj.transform.localPosition = newMahjongBasePoint;
            tweener = obj.transform.DOLocalMove(new Vector3(obj.transform.localPosition.x, 0.385f, 0.222f), 0.3f, false).OnComplete(() => {
                float xValue = obj.GetComponent<Mahjong>().SortIndex * xSize + (14 - mahjongObjList.Count) / 3 * xSize;
                tweener = obj.transform.DOLocalMoveX(xValue, 0.3f, false).OnComplete(() => {
                    tweener = obj.transform.DOLocalMove(new Vector3(obj.transform.localPosition.x, 0f, 0f), 0.3f, false);
                });
            });
        }

        currentGetMahjong = null;

        ResetHandCardState();
    }

    /// <summary>
    /// Enables every tile in the hand and the drawn tile, skipping null entries. CheckCanOutCard
    /// then narrows this down.
    /// </summary>
    public void ResetHandCardState() {
        var handcards = new List<GameObject>();
        handcards.AddRange(mahjongObjList.FindAll(x => x != null));
        if (currentGetMahjong != null) {
            handcards.Add(currentGetMahjong);
        }
        foreach (var card in handcards) {
            card.GetComponent<Mahjong>().SetCanOut(true);
        }
    }

    /// <summary>
    /// While any tile of the que suit is held, only tiles of that suit can be played. With none
    /// held, the state left by ResetHandCardState stays.
    /// </summary>
    public void CheckCanOutCard() {
        var handcards = new List<GameObject>();
        handcards.AddRange(mahjongObjList.FindAll(x => x != null));
        if (currentGetMahjong != null) {
            handcards.Add(currentGetMahjong);
        }

        var findQue = handcards.Find(x => x.GetComponent<Mahjong>().data.cardColor == roomState.MJLocalPlayer.Que);
        if (findQue != null) {
            foreach (var card in handcards) {
                MJCardInfo info = card.GetComponent<Mahjong>().data;
                card.GetComponent<Mahjong>().SetCanOut(info.cardColor == roomState.MJLocalPlayer.Que);
            }
        }
    }

    /// <summary>
    /// Handles pong (isPeng true) and the kongs. num is how many cards leave the claimer's hand: pong 2,
    /// exposed kong 3, added kong 1 and concealed kong 4. vo.cardNum is how many tiles are shown in
    /// the meld, and it is 1 for an added kong, which is laid onto an existing pong.
    /// </summary>
    private void PengGangMahjong(bool isPeng, MJClientActivityNotify answer) {
        // Pongs and exposed kongs take another player's discard, so that discard is removed.
        // Self-claimed kongs have equal uids and skip this.
        var cardtype = answer.card.cardColor;
        var cardplayerid = answer.cardPlayerUid;
        if (answer.uid != cardplayerid) {

            DestroyDiscardMj(answer);
        }

        PlayHnadVo vo = new PlayHnadVo();
        vo.answer = answer;
        vo.actionID = answer.uid;
        vo.info = new PointInfo();
        int dirsit = roomState.getTruePoint(answer.uid);
        // The meld's orientation type comes from the claimer's position relative to the player who
        // gave the tile.
        vo.penggGangType = (PengGangEnum) roomState.getXDPoint(answer.uid, answer.cardPlayerUid);

        if (dirsit == 0) {
            ResetHandCardState();
            CheckCanOutCard();
        }
        // The drawn tile joins the hand first, so a kong can use it.
        if (currentGetMahjong != null) {
            currentGetMahjong.GetComponent<Mahjong>().isGetCard = false;
            mahjongObjList.Add(currentGetMahjong);
        }
        // Pong takes 2 tiles and shows 3. Exposed kong takes 3 and shows 4. Added kong takes 1 and
        // shows 1. Concealed kong takes 4 and shows 4.
        int num = isPeng ? 2 : 3;
        vo.cardNum = num + 1;
        if (answer.activity == (int) MJActivityType.BaGang) {
            num = 1;
            vo.cardNum = num;
        }
        if (answer.activity == (int) MJActivityType.AnGang) {
            num = 4;
        }
        if (dirsit == 0) {
            // Removing inside the forward loop shifts the next tile into the current index, so one
            // pass can miss an adjacent match. The outer loop re-sorts and passes again until num
            // reaches zero.
            while (num > 0) {
                sort();
                for (int i = 0; i < mahjongObjList.Count; i++) {
                    MJCardInfo info = mahjongObjList[i].GetComponent<Mahjong>().data;
                    if (info.cardColor == cardtype && info.count == answer.card.count) {
                        Destroy(mahjongObjList[i].gameObject);
                        mahjongObjList.Remove(mahjongObjList[i]);
                        num--;
                    }
                }
            }
            sort();
        } else {
            // Remote seats lose num tiles from the end of their face-down row, and the row is laid
            // out again after each removal.
            List<GameObject> handCards = otherPlayerHandCardsDic[dirsit];
            for (; num > 0; num--) {
                sortOtherPlayerMahjong(dirsit);
                Destroy(handCards[handCards.Count - 1].gameObject);
                handCards.Remove(handCards[handCards.Count - 1]);
            }
            sortOtherPlayerMahjong(dirsit);
        }

        Dictionary<int, float> pengpaiPointList = roomState.pengpaiPointList;
        if (vo.cardNum == 1)
        {
            // For an added kong the tile goes onto the existing pong. The target is the sideways
            // tile (IsDirMJ) of the same face, moved one scaled width toward -z, as
            // ShowRecoverCards places its added-kong tile.
            foreach (var mjdata in regionPointList[dirsit].transform) {
                foreach (Transform objdata in ((Transform) mjdata).transform) {
                    MJCardInfo info = objdata.gameObject.GetComponent<Mahjong>().data;
                    if (info == null) {
                        return;
                    }
                    if (info.cardColor == vo.answer.card.cardColor && info.count == vo.answer.card.count
                        && ((Transform) objdata.transform).gameObject.GetComponent<Mahjong>().IsDirMJ) {
                        float scaledWidth = xSize * 0.9f;
                        vo.info.pengGangTargetV = new Vector3(objdata.localPosition.x, objdata.localPosition.y, objdata.localPosition.z - scaledWidth);
                        vo.info.middleV = new Vector3(objdata.localPosition.x + 0.2f + 2 * xSize, objdata.localPosition.y, objdata.localPosition.z - scaledWidth);
                    }
                }
            }
        } else
          {
            // Other melds go to the next free x in the seat's meld row, with a midway point two
            // tiles plus 0.2 further right.
            vo.info.pengGangTargetV = new Vector3(pengpaiPointList[dirsit], 0f, 0f);
            vo.info.middleV = new Vector3(pengpaiPointList[dirsit] + 0.2f + 2 * xSize, 0f, 0f);
        }
        vo.Name = "ponggang";
        if (EVENT_PENGGANG_CARD != null) {
            EVENT_PENGGANG_CARD(vo);
        }
    }

    /// <summary>
    /// Lays the remote row out again from x = 0 so that removed tiles leave no gaps.
    /// </summary>
    private void sortOtherPlayerMahjong(int dir) {
        if (otherPlayerHandCardsDic[dir] == null) {
            return;
        }
        for (int i = 0; i < otherPlayerHandCardsDic[dir].Count; i++) {
            otherPlayerHandCardsDic[dir][i].transform.localPosition = new Vector3(i * xSize, 0, 0);
            otherPlayerHandCardsDic[dir][i].transform.localScale = Vector3.one;
        }
    }

    /// <summary>
    /// Removes the winning tile from view in one of three cases: a discard, the drawn tile or a
    /// hand tile on self-draw, or a hand tile on GangShangHua without a drawn tile. Then it plays
    /// the effects and raises a win event for the winner and for every uid in uidList.
    /// </summary>
    private void HuMahjong(MJClientActivityNotify answer) {
        if (answer.cardPlayerUid != answer.uid) //别人点炮的   --- deal with "dian pao" case
        {
            DestroyDiscardMj(answer);
        } else if (currentGetMahjong != null) //自摸
        {
            Mahjong curObj = currentGetMahjong.transform.GetComponent<Mahjong>();
            if (curObj.data.cardColor == answer.card.cardColor && curObj.data.count == answer.card.count) {
                Destroy(currentGetMahjong);
                currentGetMahjong = null;
            } else {
                // When the winning face differs from the drawn tile, the drawn tile joins the hand
                // and the first hand tile with the winning face is removed.
                var obj = currentGetMahjong.gameObject;
                mahjongObjList.Add(obj);
                for (int i = 0; i < mahjongObjList.Count; i++) {
                    Mahjong cur = mahjongObjList[i].transform.GetComponent<Mahjong>();
                    if (cur.data.cardColor == answer.card.cardColor && cur.data.count == answer.card.count) {
                        var outCardObj = mahjongObjList[i];
                        mahjongObjList.Remove(mahjongObjList[i]);
                        Destroy(outCardObj);
                        break;
                    }
                }
            }
            sort();
        } else if (answer.activity == (int) MJActivityType.GangShangHua) {
            if (answer.uid == roomState.MJLocalPlayer.getId()) {
                var outCardObj = mahjongObjList.Find(x => x.GetComponent<Mahjong>().data.cardColor == answer.card.cardColor && x.GetComponent<Mahjong>().data.count == answer.card.count);
                var obj = outCardObj;
                Destroy(obj);
                sort();
            } else {
                var dir = roomState.getTruePoint(answer.uid);
                var tempMahjongObjList = otherPlayerHandCardsDic[dir];
                Destroy(tempMahjongObjList[tempMahjongObjList.Count - 1].gameObject);
            }
        }
        ShowSenceEffect(answer, true);
        sendWin(answer.uid, answer);
        for (int i = 0; i < answer.uidList.Count; i++) {
            sendWin(answer.uidList[i], answer);
        }
    }
    /// <summary>
    /// A seat's nth win tile goes to column n % 6 and row n / 6, stacked upward. n = 7 gives
    /// (xSize, ySize).
    /// </summary>
    public void sendWin(int uid, MJClientActivityNotify answer) {
        PlayHnadVo vo = new PlayHnadVo();
        vo.actionID = uid;
        vo.answer = answer;
        vo.Name = "win";
        vo.info = new PointInfo();
        int dirsit = roomState.getTruePoint(uid);
        vo.info.winTargetV = new Vector3(SenceObjectManager.Instance.hupaiPointNumDic[dirsit] % 6 * xSize,
            (SenceObjectManager.Instance.hupaiPointNumDic[dirsit] / 6) * ySize, 0f);
        if (EVENT_WIN_GAME != null) {
            EVENT_WIN_GAME(vo);
        }
    }
    /// <summary>
    /// On a robbed kong the added-kong tile (IsBaGang) is taken out of the giver's meld. For every
    /// other claim the giver's last discard, the one just played, is removed and unregistered. Both
    /// paths then hide the tip and move it back under this object.
    /// </summary>
    public void DestroyDiscardMj(MJClientActivityNotify answer) {
        var cardplayerdir = roomState.getTruePoint(answer.cardPlayerUid);
        if (answer.activity == (int) MJActivityType.QiangGangHu) {
            foreach (var mjdata in regionPointList[cardplayerdir].transform) {
                foreach (var objdata in ((Transform) mjdata).transform) {
                    Mahjong mj = ((Transform) objdata).gameObject.GetComponent<Mahjong>();
                    if (mj.data == null) {
                        continue;
                    }
                    if (mj.data.cardColor == answer.card.cardColor && mj.data.count == answer.card.count && mj.IsBaGang) {
                        SenceObjectManager.Instance.DestroySenceCardObjByStr(((int) answer.card.cardColor) + "" + answer.card.count, ((Transform) objdata).gameObject);
                        Destroy(((Transform) objdata).gameObject);
                    }
                }
            }
        } else {
            var discardDic = SenceObjectManager.Instance.discardDic;
            var gameObj = discardDic[cardplayerdir][discardDic[cardplayerdir].Count - 1];
            MJCardInfo info = gameObj.gameObject.GetComponent<Mahjong>().data;
            SenceObjectManager.Instance.DestroySenceCardObjByStr(((int) info.cardColor) + "" + info.count, gameObj);
            Destroy(gameObj);
            discardDic[cardplayerdir].RemoveAt(discardDic[cardplayerdir].Count - 1);
        }
        SetCardTipsInfo(false, Vector3.zero, this.transform);
    }

    /// <summary>
    /// The fixed offsets put the tip marker next to the tile at targetV, inside parentObj's space.
    /// </summary>
    public void SetCardTipsInfo(bool show, Vector3 targetV, Transform parentObj) {
        outCardTip.SetActive(show);
        outCardTip.transform.parent = parentObj;
        outCardTip.transform.localPosition = new Vector3(targetV.x + 0.03f, targetV.y - 0.624f, targetV.z + 0.425f);
        outCardTip.transform.localRotation = Quaternion.Euler(0, 160, 0);
    }

    /// <summary>
    /// 新加的效果是当点炮的时候点炮的玩家那里也本放胡牌的特效
    /// </summary>
    public void ShowSenceEffect(MJClientActivityNotify answer, bool ishu = false) {
        // The winner's effect plays only when ishu is true. Every uid in uidList always gets the
        // same effect, so kongs show it only at those seats.
        if (ishu) {
            SenceEffectVo winnerEffectVo = new SenceEffectVo();
            winnerEffectVo.dir = roomState.getTruePoint(answer.uid);
            winnerEffectVo.type = answer.activity;
            ShowResultSenceEffect(winnerEffectVo);
        }

        for (int i = 0; i < answer.uidList.Count; i++) {
            SenceEffectVo vo = new SenceEffectVo();
            vo.dir = roomState.getTruePoint(answer.uidList[i]);
            vo.type = answer.activity;
            ShowResultSenceEffect(vo);
        }
    }

    /// <summary>
    /// Wins map to HU, shown at the seat's win spot. Kongs map to GUAFENG, shown at the seat's
    /// effect spot. Anything else stays DEFAULT and shows nothing.
    /// </summary>
    public void ShowResultSenceEffect(SenceEffectVo vo) {
        SenceEffectEnum effectEnum = SenceEffectEnum.DEFAULT;
        switch ((MJActivityType) vo.type) {
            case MJActivityType.Hu:
            case MJActivityType.ZiMo:
            case MJActivityType.GangShangHua:
            case MJActivityType.GangShangPao:
            case MJActivityType.HaiDiLao:
            case MJActivityType.HaiDiPao:
            case MJActivityType.TianHu:
            case MJActivityType.DiHu:
            case MJActivityType.QiangGangHu:
                effectEnum = SenceEffectEnum.HU;
                break;
            case MJActivityType.MingGang:
            case MJActivityType.AnGang:
            case MJActivityType.BaGang:
                effectEnum = SenceEffectEnum.GUAFENG;
                break;
        }
        Debug.Log("................effectEnum = " + effectEnum);
        if (effectEnum != SenceEffectEnum.DEFAULT) {
            Transform curpos = senceEffectPointList[vo.dir];
            if (effectEnum == SenceEffectEnum.HU) {
                curpos = hupaiPointList[vo.dir];
            }
            ShowHUEffect(vo, curpos.localPosition, effectEnum);
        }
    }
    /// <summary>
    /// One instance per seat and effect type is created on first use and reused. When the prefab
    /// fails to load no entry is made, and nothing plays.
    /// </summary>
    public void ShowHUEffect(SenceEffectVo vo, Vector3 v, SenceEffectEnum effectEnum) {
        string path = string.Empty;
        switch (effectEnum) {
            case SenceEffectEnum.HU:
                path = MJGamePath.EffectPath + "shandian/shandian";
                GameObject effectPrefab;
                if (!SenceHUEffect.ContainsKey(vo.dir)) {
                    effectPrefab = ResourceMgr.Load(path) as GameObject;
                    if (effectPrefab != null) {
                        SenceHUEffect[vo.dir] = Instantiate(effectPrefab);
                    }
                }
                if (SenceHUEffect.ContainsKey(vo.dir)) {
                    ShowEffect(path, SenceHUEffect[vo.dir], v);
                }
                break;
            case SenceEffectEnum.GUAFENG:
                path = MJGamePath.EffectPath + "guafeng/guafeng";
                if (!SenceGuafengEffect.ContainsKey(vo.dir)) {
                    effectPrefab = ResourceMgr.Load(path) as GameObject;
                    if (effectPrefab != null) {
                        SenceGuafengEffect[vo.dir] = Instantiate(effectPrefab);
                    }
                }
                if (SenceGuafengEffect.ContainsKey(vo.dir)) {
                    ShowEffect(path, SenceGuafengEffect[vo.dir], v);
                }
                break;
            case SenceEffectEnum.XIAYU:
                path = string.Empty;
                break;
        }
    }
    /// <summary>
    /// v is the local position of one of this object's direct children, so parenting the effect
    /// here puts it at that child's spot.
    /// </summary>
    void ShowEffect(string resPath, GameObject effect, Vector3 v) {
        if (resPath == string.Empty) {
            return;
        }
        effect.transform.parent = this.transform;
        effect.transform.localPosition = v;
        effect.GetComponent<TimingStop>().play();
    }

    /// <summary>
    /// 主要是断线重连的处理
    /// </summary>
    void RefreshScenesInfo(MJRoomScenesInfoAction action) {
        // On reconnect the wall rows rise at once and the draw state is rebuilt from wallCards,
        // the number of tiles left.
        for (int i = 0; i < 4; i++) {
            PointList[i].transform.localPosition = new Vector3(PointList[i].transform.localPosition.x, -5.85f, PointList[i].transform.localPosition.z);
        }
        basePoint = GetBasePoint(roomState.bossUID, roomState.totalCount);
        // The loop hides offsets 0 to 107 - wallCards. With 50 left, offsets 0–57 are hidden and
        // dIndex is 9, so the next draw at dIndex 10 takes offset 10 + 48 = 58, the first tile
        // still shown.
        times = 12;
        dIndex = 60 - roomState.wallCards - 1;
        for (int i = 0; i < 108; i++) {
            if ((108 - i) != roomState.wallCards) {
                mjList[(basePoint + i) % 108].SetActive(false);
            }
            if ((108 - i - 1) == roomState.wallCards) {
                break;
            }
        }
        // Melds, wins and discards are rebuilt for every player before the hand is sorted and
        // playability is checked. The tip then marks the last discard of the seat with an operable
        // card.
        for (int i = 0; i < roomState.mjPlayerScenesInfoList.Count; i++) {
            RecoverPlayerCardsInfo(roomState.mjPlayerScenesInfoList[i]);
        }
        sort();
        ResetHandCardState();
        CheckCanOutCard();
        if (roomState.curRoomState == MJRoomStatus.PLAY) {
            ShowActionDirection(action.Message.operablePlayerUid);
        }
        if (action.Message.mjPlayerOperableCard != null) {
            int dir = roomState.getTruePoint(action.Message.mjPlayerOperableCard.uid);
            var list = SenceObjectManager.Instance.discardDic[dir];
            if (list != null && list.Count > 0) {
                SetCardTipsInfo(true, list[list.Count - 1].transform.localPosition, discardPointList[dir]);
            }
        }
        PlayActionQueueManager.Instance.isDoneAction(typeof(MJRoomScenesInfoAction));
    }

    /// <summary>
    /// Pongs rebuild as 3 tiles, exposed and concealed kongs as 4, and added kongs as a 3-tile pong
    /// plus an extra tile. Concealed kongs get no sideways tile.
    /// </summary>
    private void RecoverPlayerCardsInfo(MJPlayerScenesInfo mJPlayerScenesInfo) {
        GameObject tempCardObj;
        int dir = roomState.getTruePoint(mJPlayerScenesInfo.uid);
        //恢复碰牌
        for (int i = 0; i < mJPlayerScenesInfo.mjPengList.Count; i++) {
            MJCardInfo card = mJPlayerScenesInfo.mjPengList[i].card;
            int cardDir = roomState.getXDPoint(mJPlayerScenesInfo.uid, mJPlayerScenesInfo.mjPengList[i].uid);
            ShowRecoverCards(3, card, regionPointList[dir], dir, cardDir);
        }
        //恢复明杠
        for (int i = 0; i < mJPlayerScenesInfo.mjMingGangList.Count; i++) {
            MJCardInfo card = mJPlayerScenesInfo.mjMingGangList[i].card;
            int cardDir = roomState.getXDPoint(mJPlayerScenesInfo.uid, mJPlayerScenesInfo.mjMingGangList[i].uid);
            ShowRecoverCards(4, card, regionPointList[dir], dir, cardDir);
        }
        //恢复暗杠
        for (int i = 0; i < mJPlayerScenesInfo.mjAnGangList.Count; i++) {
            MJCardInfo card = mJPlayerScenesInfo.mjAnGangList[i].card;
            int cardDir = (int) PengGangEnum.nomal;
            ShowRecoverCards(4, card, regionPointList[dir], dir, cardDir);
        }
        //恢复巴杠
        for (int i = 0; i < mJPlayerScenesInfo.mjBaGangList.Count; i++) {
            MJCardInfo card = mJPlayerScenesInfo.mjBaGangList[i].card;
            int cardDir = roomState.getXDPoint(mJPlayerScenesInfo.uid, mJPlayerScenesInfo.mjBaGangList[i].uid);
            ShowRecoverCards(3, card, regionPointList[dir], dir, cardDir, true);
        }
        //恢复胡牌
        for (int i = 0; i < mJPlayerScenesInfo.mjHuList.Count; i++) {
            MJHuInfo huInfo = mJPlayerScenesInfo.mjHuList[i];
            MJCardInfo card = huInfo.hu;
            string path = ((int) card.cardColor) + "" + card.count;
            // Every win tile is placed at the win spot's origin. The counter still goes up so that
            // later sendWin calls aim at the next grid slot. VICE wins are drawn at alpha 0.6.
            tempCardObj = CreateMahjongObj(path, card);
            if (tempCardObj != null) {
                tempCardObj.transform.parent = hupaiPointList[dir].transform;
                tempCardObj.transform.localPosition = Vector3.zero;
                SenceObjectManager.Instance.hupaiPointNumDic[dir]++;
                tempCardObj.transform.localRotation = Quaternion.Euler(0, 0, 180);
                if (huInfo.huPosition == MJHuPosition.VICE) {
                    var material = (tempCardObj.transform.GetComponent<MeshRenderer>()).material;
                    Color basecolor = material.color;
                    basecolor.a = 0.6f;
                    (tempCardObj.transform.GetComponent<MeshRenderer>()).material.color = basecolor;
                }
            }
        }
        //恢复出牌
        for (int i = 0; i < mJPlayerScenesInfo.mjOutCardList.Count; i++) {
            MJCardInfo OutCard = mJPlayerScenesInfo.mjOutCardList[i];
            string path = "" + ((int) OutCard.cardColor) + "" + OutCard.count;
            tempCardObj = CreateMahjongObj(path, OutCard);
            if (tempCardObj != null) {
                tempCardObj.transform.parent = discardPointList[dir];
                // Discards use the same 6-wide grid as OutMahjong and are registered in discardDic
                // so later claims can remove the last one.
                tempCardObj.transform.localPosition = new Vector3((i % 6) * xSize, 0, -(i / 6) * zSize);
                tempCardObj.transform.localRotation = Quaternion.Euler(180, 180, 0);
                SenceObjectManager.Instance.discardDic[dir].Add(tempCardObj);
            }
        }
    }
    /// <summary>
    /// Builds one meld group under the seat's region at the current pengpaiPointList x, with tiles
    /// at 0.9 scale. cardDir picks the sideways tile: the last for shangjia, index 1 for duijia,
    /// the first for xiajia, none for nomal.
    /// </summary>
    private void ShowRecoverCards(int cardNum, MJCardInfo card, Transform parentObj, int dir, int cardDir = 0, bool isbagang = false) {
        var obj = new GameObject();
        obj.transform.parent = parentObj;
        for (int j = 0; j < cardNum; j++) {
            var path = ((int) card.cardColor) + "" + card.count;
            var cardobj = CreateMahjongObj(path, card);
            if (cardobj != null) {
                cardobj.transform.parent = obj.transform;
                cardobj.transform.gameObject.GetOrAdd<Mahjong>();
                cardobj.transform.gameObject.GetOrAdd<Mahjong>().setInfo(card);
                SenceObjectManager.Instance.AddSenceCardObjByStr(((int) card.cardColor) + "" + card.count, cardobj);
            }
            //设置明杠，暗杠，碰牌朝向
            int sidewaysIndex = -1;
            switch (cardDir) {
                case (int) PengGangEnum.nomal:
                sidewaysIndex = -1;
                break;
                case (int) PengGangEnum.shangjia:
                sidewaysIndex = cardNum - 1;
                break;
                case (int) PengGangEnum.duijia:
                sidewaysIndex = 1;
                break;
                case (int) PengGangEnum.xiajia:
                sidewaysIndex = 0;
                break;
            }
            cardobj.transform.localScale = Vector3.one * 0.9f;
            float scaledWidth = xSize * 0.9f;
            float scaledDepth = zSize * 0.9f;
            cardobj.transform.localPosition = new Vector3(j * scaledWidth, 0, 0);
            cardobj.transform.gameObject.GetComponent<Mahjong>().IsDirMJ = false;
            // The sideways tile turns 90° and shifts half of (depth - width) in x and z, and later
            // tiles shift a full (depth - width) to make room. With an added kong, a copy of the
            // sideways tile sits one scaled width toward -z and is marked IsBaGang.
            if (sidewaysIndex != -1) {
                cardobj.transform.localRotation = Quaternion.Euler(0, 180, 180);
                if (j < sidewaysIndex) {
                    cardobj.transform.localPosition = new Vector3(j * scaledWidth, 0, 0);
                }
                if (j > sidewaysIndex) {
                    cardobj.transform.localPosition = new Vector3(j * scaledWidth + scaledDepth - scaledWidth, 0, 0);
                }
                if (j == sidewaysIndex) {
                    cardobj.transform.localRotation = Quaternion.Euler(0, 90, 180);
                    cardobj.transform.gameObject.GetComponent<Mahjong>().IsDirMJ = true;
                    cardobj.transform.localPosition = new Vector3(j * scaledWidth + (scaledDepth - scaledWidth) / 2, 0, (scaledDepth - scaledWidth) / 2);
                    if (isbagang) {
                        var baGangCardObj = Instantiate(cardobj);
                        baGangCardObj.transform.parent = obj.transform;
                        baGangCardObj.transform.localScale = Vector3.one * 0.9f;
                        baGangCardObj.transform.localRotation = Quaternion.Euler(0, 90, 180);
                        baGangCardObj.transform.localPosition = new Vector3(j * scaledWidth + (scaledDepth - scaledWidth) / 2, 0, (scaledDepth - scaledWidth) / 2 - scaledWidth);
                        baGangCardObj.transform.gameObject.GetComponent<Mahjong>().IsBaGang = true;
                        SenceObjectManager.Instance.AddSenceCardObjByStr(((int) card.cardColor) + "" + card.count, cardobj);
                    }
                }
            } else {
                // Without a sideways tile, every tile uses the (0, 180, 0) rotation except the
                // last, which uses (0, 180, 180).
                cardobj.transform.localPosition = new Vector3(j * scaledWidth, 0, 0);
                cardobj.transform.localRotation = Quaternion.Euler(0, 180, 0);
                if (j == cardNum - 1) {
                    cardobj.transform.localRotation = Quaternion.Euler(0, 180, 180);
                    cardobj.transform.localPosition = new Vector3(j * scaledWidth, 0, 0);
                }
            }
            obj.transform.localPosition = new Vector3(roomState.pengpaiPointList[dir], 0, 0);
            obj.transform.localRotation = Quaternion.Euler(0, 0, 0);
            obj.transform.localScale = Vector3.one;
            // After the last tile, the next group's x moves past this one by the last tile's x
            // plus 1.5 scaled widths. The group itself stays at the value it had before that
            // increase.
            if (j == cardNum - 1) {
                roomState.pengpaiPointList[dir] += cardobj.transform.localPosition.x + scaledWidth * 1.5f;
            }
        }
        SenceObjectManager.Instance.regionPointList[dir].Add(obj.transform.localPosition);
        SenceObjectManager.Instance.regionList[dir].Add(obj);
    }
    /// <summary>
    /// 创建麻将阻图
    /// </summary>
    /// <returns></returns>
    public GameObject CreateMahjongObj(string path, MJCardInfo info) {
        // Returns null when no prefab exists for path, and callers skip that tile. The string
        // registered here is the one DestroySenceCardObjByStr later looks tiles up by.
        var prefab = ResourceMgr.Load(MJGamePath.MahjongPath + path) as GameObject;
        if (prefab == null) {
            return null;
        }
        var playMahjongObj = Instantiate(prefab);
        playMahjongObj.gameObject.AddComponent<Mahjong>();
        playMahjongObj.transform.gameObject.GetComponent<Mahjong>().setInfo(info);
        SenceObjectManager.Instance.AddSenceCardObjByStr(path, playMahjongObj);
        return playMahjongObj;
    }
    /// <summary>
    /// Starts at -1 but is read only after a first indicator exists, by which time it holds a real
    /// seat.
    /// </summary>
    int lastDirectionIndex = -1;
    /// <summary>
    /// Where the drawn tile was placed, so DestroyTheMahjong can start its merge animation from
    /// there.
    /// </summary>
    private Vector3 newMahjongBasePoint = Vector3.zero;


    /// <summary>
    /// Used when held cards arrive outside dispatching. Hands are built at once, player statuses
    /// are replayed so exchange tiles show again, and the hold-cards action is reported done.
    /// </summary>
    private void ShowTheAllPlayerhandCard() {
        var cardInfoList = roomState.MJLocalPlayer.CardInfoList;
        for (int i = 0; i < cardInfoList.Count; i++) {
            MahjongCard = ResourceMgr.Load(MJGamePath.MahjongPath + ((int) cardInfoList[i].cardColor) + "" + cardInfoList[i].count) as GameObject;
            var obj = Instantiate(MahjongCard);
            obj.transform.parent = playerMjPoint;
            StackObj(playerMjPoint.gameObject, obj, i, 0, false, cardInfoList[i]);
        }
        // sort(true) keeps ClickTimes, so selection state survives the rebuild.
        sort(true);
        foreach (MJRemotePlayerInfo otheerplayer in roomState.otherPlayers) {
            int otherplayerdir = roomState.getTruePoint(otheerplayer.getId());
            GameObject handPoint = PointList[4 + otherplayerdir];
            // Remote seats get holdCardSize face-down tiles under their anchor, from whatever
            // prefab MahjongCard last held.
            for (int j = 0; j < otheerplayer.holdCardSize; j++) {
                var obj = Instantiate(MahjongCard);
                obj.transform.parent = handPoint.transform;
                StackObj(handPoint, obj, j, otherplayerdir);
            }
            DoActionByPlayerStatus(otheerplayer.gameStatus, (otheerplayer.getId()));
        }
        DoActionByPlayerStatus(roomState.MJLocalPlayer.gameStatus, (roomState.MJLocalPlayer.getId()));
        PlayActionQueueManager.Instance.isDoneAction(typeof(MJRoomHoldCardsAction));
    }

    /// <summary>
    /// Returns the data of the hand plus the drawn tile with one copy of needDeletedata removed. If
    /// no copy matches, the full list comes back.
    /// </summary>
    public List<MJCardInfo> GetCheckMahjong(MJCardInfo needDeletedata) {
        CheckMahjongObjList = new List<MJCardInfo>();
        if (currentGetMahjong != null) {
            var data = currentGetMahjong.GetComponent<Mahjong>().data;
            CheckMahjongObjList.Add(data);
        }
        for (int i = 0; i < mahjongObjList.Count; i++) {
            var data = mahjongObjList[i].GetComponent<Mahjong>().data;
            CheckMahjongObjList.Add(data);
        }

        for (int i = 0; i < CheckMahjongObjList.Count; i++) {
            if (CheckMahjongObjList[i].cardColor.CompareTo(needDeletedata.cardColor) == 0 && CheckMahjongObjList[i].count == needDeletedata.count) {
                CheckMahjongObjList.Remove(CheckMahjongObjList[i]);
                break;
            }
        }
        return CheckMahjongObjList;
    }

    /// <summary>
    /// Counts tiles with the same colour and count across the hand and the drawn tile.
    /// </summary>
    public int GetPlayerHandCardNum(MJCardInfo bjdata) {
        int cardNum = 0;
        foreach (var mahjong in mahjongObjList) {
            var data = mahjong.GetComponent<Mahjong>().data;
            if (data.cardColor.CompareTo(bjdata.cardColor) == 0 && data.count == bjdata.count) {
                cardNum++;
            }
        }

        if (currentGetMahjong != null) {
            var data = currentGetMahjong.GetComponent<Mahjong>().data;
            if (data.cardColor.CompareTo(bjdata.cardColor) == 0 && data.count == bjdata.count) {
                cardNum++;
            }
        }
        return cardNum;
    }

    /// <summary>
    /// Detaches the static event handlers so that they stop calling into this destroyed instance.
    /// </summary>
    public void OnDestroy() {
        OnRemoveListener();
    }
}
