/*
 * MonoBehaviour on a single tile object that holds its card data and flags set by game logic.
 * Setting ClickTimes to 1 raises the tile to local y 0.25, and any other value drops it to 0. Both
 * cases also reset local z to 0. SetCanOut dims the tile to alpha 0.6 when it may not be played.
 */
using UnityEngine;
using Network.Message;

public class Mahjong : MonoBehaviour {
	public bool isGetCard = false;
	private int clickTimes = 0;

	public int ClickTimes 
	{
		set 
		{
			this.clickTimes = value;
			if(clickTimes == 1)
			{
				// Example: a tile at local x 1.2 moves to (1.2, 0.25, 0) when ClickTimes is set to
				// 1. Setting 0 or 2 returns it to (1.2, 0, 0).
				this.transform.localPosition = new Vector3(this.transform.localPosition.x,0.25f,0);
			}
			else
			{
				this.transform.localPosition = new Vector3(this.transform.localPosition.x,0,0);
			}
		}
		
		get 
		{
			return clickTimes;
        }
	}
	public MJCardInfo data;
    int sortIndex = 0;
	//必须
	internal int activityIndex=0;
    /// <summary>
    /// 操作方位
    /// </summary>
	private int actionDir = 0;


    /// <summary>
    /// 是否是霸王刚
    /// </summary>
    private bool isBaGang = false;
    /// <summary>
    /// 是否是定张的派
    /// </summary>
    private bool isDirMJ = false;

    private bool canOut = false;

    

    /// <summary>
    /// 操作方向
    /// </summary>
	public int ActionDir 
	{
		set 
		{
			this.actionDir = value;
		}
		
		get 
		{
			return actionDir;
        }
	}

    public bool IsDirMJ
    {
        get
        {
            return isDirMJ;
        }

        set
        {
            isDirMJ = value;
        }
    }

    public bool CanOut
    {
        get
        {
            return canOut;
        }

        set
        {
            canOut = value;
        }
    }

    public bool IsBaGang
    {
        get
        {
            return isBaGang;
        }

        set
        {
            isBaGang = value;
        }
    }

    public int SortIndex
    {
        get
        {
            return sortIndex;
        }

        set {
            sortIndex = value;
        }
    }

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// The flag t is stored in isGetCard and defaults to false.
    /// </summary>
    internal void setInfo(MJCardInfo _data,bool t=false)
    {
        data = _data;
        isGetCard = t;
    }

    /// <summary>
    /// Only SortIndex changes; data is left as it was.
    /// </summary>
    internal void changeDataIndex(int index)
    {
        SortIndex = index;
    }
    internal void SetCanOut(bool _canOut)
    {
        CanOut = _canOut;
        // Reading .material gives this renderer its own material instance, so the alpha change
        // affects only this tile.
        Color tempColor = this.transform.GetComponent<MeshRenderer>().material.color;
        tempColor.a = CanOut ? 1 : 0.6f;
        this.transform.GetComponent<MeshRenderer>().material.color = tempColor;
    }
}
