/********************************************************************
    created:	2017/3/22
    file base:	TableButnUI.cs
    
    purpose:	桌子按钮
*********************************************************************/
using UnityEngine;
public class TableButnUI : UIBase
{
    private Transform Label;
    private GameInfo info;

    public GameInfo Info
    {
        get
        {
            return info;
        }

        set
        {
            info = value;
        }
    }

    /// <summary>
    /// Caches the child Transform named "Label". SetTableInfo writes to it, so it must not be
    /// called before OnAwake.
    /// </summary>
    public override void OnAwake()
    {
        Label = transform.Find("Label");
    }

    public void SetTableInfo(GameInfo _info)
    {
        Info = _info;
        // Shows the game's Name on the cached label.
        Label.SetText(Info.Name);
    }
}
