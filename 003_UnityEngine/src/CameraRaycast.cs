/*
 * Turns left-clicks on the local player's hand tiles into a two-step select-then-discard
 * interaction. Each click casts a ray from the PlayerCardCamera; a hit on a tile first resets the
 * selection state of other tiles under myMahjongPoint. A tile with ClickTimes 0 then becomes
 * selected, its matching cards are highlighted through SenceObjectManager, and, when the room
 * allows an action, the HU hint panel is shown. Clicking an already selected tile while
 * roomState.canDoAction is true discards it by raising EVENT_DELETE_CURMAHJONG and sending the
 * out-card request, subject to the Que colour rule. Mahjong.ClickTimes and curMahjongName carry
 * the state from one click to the next.
 */
using System;
using System.Collections.Generic;
using Network.Message;
using UnityEngine;

public class CameraRaycast : MonoBehaviour
{
    private Camera camera;
    public GameObject myMahjongPoint;
    MJRoomState roomState;

    /// <summary>
    /// Raised with the tile just before its out-card request is sent; with no subscriber the null
    /// check skips it and the request still goes out.
    /// </summary>
    public static Action<Mahjong> EVENT_DELETE_CURMAHJONG;
    /// <summary>
    /// Key of the currently highlighted card group, built from the card colour number followed by
    /// the count; empty means nothing is highlighted.
    /// </summary>
    private string curMahjongName = string.Empty;
    void Awake()
    {
        // Awake expects objects named PlayerCardCamera and playerMjPoint to exist and the current
        // game state to be an MJRoomState; the direct cast throws InvalidCastException for any
        // other state.
        camera = GameObject.Find("PlayerCardCamera").GetComponent<Camera>();
        roomState = (MJRoomState)GameManager.Instance.currentState;
        myMahjongPoint = GameObject.Find("playerMjPoint");

        
    }
    void Start()
    {
    }

    /// <summary>
    /// Clears the selection of every hand tile whose ClickTimes is exactly 1 and whose colour
    /// differs from needReserveData, so selected tiles of the clicked colour keep their state.
    /// </summary>
    void ReserveSameCard(MJCardInfo needReserveData)
    {
        foreach (Transform mj in myMahjongPoint.transform)
        {
            if (mj.GetComponent<Mahjong>().ClickTimes == 1 && mj.GetComponent<Mahjong>().data.cardColor != needReserveData.cardColor)
            {
                mj.GetComponent<Mahjong>().ClickTimes = 0;
            }
        }
    }

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
			// A player in the LOSE status can no longer select or discard tiles.
			if(roomState.MJLocalPlayer.gameStatus == MJPlayerStatus.LOSE)
				return;

            Ray ray = camera.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit))
            {
                // Only hits on layer 15 are handled as hand tiles; anything else the ray meets
                // ends this click.
                if (hit.transform.gameObject.layer != 15)
                    return;

                float curMahjongSizeY = hit.transform.GetComponent<MeshRenderer>().bounds.size.y;

                MJCardInfo info = hit.transform.GetComponent<Mahjong>().data;

                ReserveSameCard(info);

                // Removes the highlight of the previous selection before a new one may be applied.
                if (curMahjongName != string.Empty)
                    SenceObjectManager.Instance.RecoverChangeCardColor(curMahjongName);

                // In the SURE_QUE room state only one tile may stay selected: any other selected
                // tile, compared by SortIndex, is cleared regardless of colour.
                if (roomState.curRoomState == MJRoomStatus.SURE_QUE)
                {
                    foreach (Transform tile in myMahjongPoint.transform)
                    {
                        if (tile.GetComponent<Mahjong>().ClickTimes == 1 && hit.transform.GetComponent<Mahjong>().SortIndex != tile.GetComponent<Mahjong>().SortIndex)
                        {
                            tile.GetComponent<Mahjong>().ClickTimes = 0;
                        }
                    }

                }

                // First click on a tile: select it and highlight, but never discard.
                if (hit.transform.GetComponent<Mahjong>().ClickTimes == 0)
                {
                    hit.transform.GetComponent<Mahjong>().ClickTimes += 1;
                    // For example, cardColor 2 and count 5 give the key "25".
                    curMahjongName = (int)info.cardColor + string.Empty + info.count;
                    SenceObjectManager.Instance.ChangeAnalogyCardColor(curMahjongName);

                    if (roomState.canDoAction)
                    {
                        // The panel is closed before Show so an earlier list is replaced; an empty
                        // result only closes it.
                        List<MJCardInfo> canHUCardList = HUCardManager.Instance.CheckCanHUCardList(info);
                        if (canHUCardList.Count > 0)
                        {
                            MJCanHUcardpanel.CloseUI();
                            MJCanHUcardpanel.Show(canHUCardList);
                        }
                        else
                        {
                            MJCanHUcardpanel.CloseUI();
                        }
                    }

                    return;
                }
                else if (hit.transform.GetComponent<Mahjong>().ClickTimes >= 1)
                {
                    if (roomState.canDoAction)
                    {
                        roomState.CurMahjong = hit.transform.GetComponent<Mahjong>();

                        List<GameObject> mahjongs = new List<GameObject>();
                        // Candidates are the non-null tiles in mahjongObjList plus the freshly
                        // drawn tile, if there is one, so the Que check covers the whole hand.
                        mahjongs.AddRange(MonoSingleton<MJMainSceneManager>.Instance.mahjongObjList.FindAll(x => x != null));
                        if (MonoSingleton<MJMainSceneManager>.Instance.currentGetMahjong != null)
                            mahjongs.Add(MonoSingleton<MJMainSceneManager>.Instance.currentGetMahjong);
                        GameObject queMajiong = mahjongs.Find(x => x.GetComponent<Mahjong>().data.cardColor == roomState.MJLocalPlayer.Que);
                        // While the hand still holds any tile of the player's Que colour, only a
                        // tile of that colour may be discarded; picking another colour just
                        // deselects it.
                        if (queMajiong != null)
                        {
                            if (roomState.CurMahjong.data.cardColor == roomState.MJLocalPlayer.Que)
                            {
                                if (EVENT_DELETE_CURMAHJONG != null)
                                    EVENT_DELETE_CURMAHJONG(roomState.CurMahjong);
                                MJRoomRequest.DoMJOutCardActivityRequest(GameManager.Network,roomState.MJLocalPlayer.getId(), info);
                                // Clearing canDoAction blocks further discards until the room
                                // state sets it again.
                                roomState.canDoAction = false;
                                MJCanHUcardpanel.CloseUI();
                            }
                            else
                            {
                                roomState.CurMahjong.ClickTimes = 0;
                            }
                        }
                        else
                        {
                            if (EVENT_DELETE_CURMAHJONG != null)
                                EVENT_DELETE_CURMAHJONG(roomState.CurMahjong);
                            MJRoomRequest.DoMJOutCardActivityRequest(GameManager.Network, roomState.MJLocalPlayer.getId(), info);
                            roomState.canDoAction = false;
                            MJCanHUcardpanel.CloseUI();
                        }

                    }
                    else
                    {
                        // Outside the player's action turn a second click cancels the selection
                        // and removes the highlight for this card's key.
                        hit.transform.GetComponent<Mahjong>().ClickTimes = 0;
                        SenceObjectManager.Instance.RecoverChangeCardColor((int)info.cardColor + string.Empty + info.count);
                    }
                }
            }
        }
    }
}
