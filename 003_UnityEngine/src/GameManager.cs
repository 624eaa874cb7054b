/*
 * Holds the lazily created, game-wide state machine that owns the network layer and the data pool.
 * The constructor builds a NetworkManager with protobuf encoding and has its handler manager build
 * handlers from this assembly. It also routes the manager's waiting hooks to LoadingIndicator Show
 * and Hide. Initialize then creates the DataPool and starts the queue and Loom helpers, and Start
 * enters LoginState.
 */
using Network;
using UnityEngine;
using ProtoBuf.Meta;
using NetworkMessage;

public class GameManager : FiniteStateMachine
{
    static GameManager instance;
    public static GameManager Instance
    {
        get
        {
            if (instance == null) instance = new GameManager();
            return instance;
        }
    }

    public GameManager() : base()
    {
        NetworkManager = new NetworkManager(new ProtocolBufferEncoding(new global::Network.Message.Serializer()));
        NetworkManager.handlerManager.BuildAllHandlers(typeof(GameManager).Assembly);
        NetworkManager.showWaitingHandle = LoadingIndicator.Show;
        NetworkManager.successWaitingHandle = LoadingIndicator.Hide;
    }

    #region 游戏状态机相应的方法。
    public GUIManager GUIManager { get; private set; }
    public Tortaza.WebAssetManager AssetManager { get; private set; }
    public DataPool DataPool { get; private set; }

    #endregion

    #region 网络相关

    public static NetworkManager Network
    {
        get
        {
            return Instance.NetworkManager;
        }
    }

    public NetworkManager NetworkManager { get; private set; }
    public int waitEnterRoomId;

    #endregion

    public void Initialize()
    {
        Debug.Log("start");

        DataPool = new DataPool();
        PlayActionQueueManager.Init();
        Loom.Initialize();
    }

    public void Start()
    {
        ChangeTo<LoginState>();
    }

    internal void EnterRoomOtherServer(global::Network.Message.ServerInfo severInfo, int roomId)
    {
        waitEnterRoomId = roomId;
        // waitEnterRoomId is set before reconnecting, so it already holds the target room when the
        // new connection opens. The old session is closed before the new address is dialed.
        Instance.NetworkManager.Disconnect();
        Instance.NetworkManager.Connect(severInfo.serverIp, severInfo.serverport);
    }
}
